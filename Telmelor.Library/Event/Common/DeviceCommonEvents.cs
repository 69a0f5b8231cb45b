/*
 * Raises packet-traffic events for both directions. Library code calls the two internal Handler
 * methods, which forward the sender and arguments unchanged and do nothing when there are no
 * subscribers.
 */
using System;
using Telmelor.Library.Event.Common.Args;

namespace Telmelor.Library.Event.Common
{
    public class DeviceCommonEvents
    {
        public event EventHandler<DeviceToAppPacketArgs> DeviceToAppPacket;
        public event EventHandler<AppToDevicePacketArgs> AppToDevicePacket;

        internal void HandlerDeviceToAppPacket(object sender, DeviceToAppPacketArgs args)
        {
            DeviceToAppPacket?.Invoke(sender, args);
        }

        internal void HandlerAppToDevicePacket(object sender, AppToDevicePacketArgs args)
        {
            AppToDevicePacket?.Invoke(sender, args);
        }
    }
}
