/*
 * Exposes device connection lifecycle events to library users and lets internal code raise each
 * one through a matching internal Handler method. Each Handler forwards its sender and args
 * unchanged. When nothing is subscribed, the null-conditional invoke skips the null delegate, so
 * the call does nothing. Subscribers run synchronously on the raising thread in subscription
 * order, so an exception thrown by one stops the rest and returns to the raising code.
 */
using System;
using Telmelor.Library.Event.Device.Args;

namespace Telmelor.Library.Event.Device
{
    public class DeviceEvents
    {
        public event EventHandler<DeviceConnectedArgs> DeviceConnected;
        public event EventHandler<DeviceConnectingArgs> DeviceConnecting;
        public event EventHandler<DeviceConnectingFailedArgs> DeviceConnectingFailed;
        public event EventHandler<DeviceDisconnectedArgs> DeviceDisconnected;
        public event EventHandler<DeviceDisconnectingArgs> DeviceDisconnecting;
        public event EventHandler<NoConnectionArgs> NoConnection;
        public event EventHandler<DeviceReadyArgs> DeviceReady;


        internal void HandlerDeviceConnected(object sender, DeviceConnectedArgs args)
        {
            DeviceConnected?.Invoke(sender, args);
        }


        internal void HandlerDeviceConnectingFailed(object sender, DeviceConnectingFailedArgs args)
        {
            DeviceConnectingFailed?.Invoke(sender, args);
        }


        internal void HandlerDeviceConnecting(object sender, DeviceConnectingArgs args)
        {
            DeviceConnecting?.Invoke(sender, args);
        }

        internal void HandlerDeviceDisconnected(object sender, DeviceDisconnectedArgs args)
        {
            DeviceDisconnected?.Invoke(sender, args);

        }


        internal void HandlerDeviceDisconnecting(object sender, DeviceDisconnectingArgs args)
        {
            DeviceDisconnecting?.Invoke(sender, args);
        }

        internal void HandlerNoConnection(object sender, NoConnectionArgs args)
        {
            NoConnection?.Invoke(sender, args);
        }

        /// <summary>
        /// The method is named HandlerDeviceready with a lowercase r, and internal callers must use
        /// that exact spelling to raise DeviceReady.
        /// </summary>
        internal void HandlerDeviceready(object sender, DeviceReadyArgs args)
        {
            DeviceReady?.Invoke(sender, args);
        }
    }
}
