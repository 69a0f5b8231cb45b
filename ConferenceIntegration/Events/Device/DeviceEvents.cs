/*
 * Forwards device connection events. Each internal handler has an EventHandler signature and
 * re-raises its public event with the same sender and args. When no one is subscribed, it does
 * nothing.
 */
using ConferenceIntegration.Events.Device.Args;
using Telmelor.Library.Models;

namespace ConferenceIntegration.Events.Device
{
    public class DeviceEvents
    {
        public event EventHandler<ConnectionDeviceStateChangeArgs>? ConnectionDeviceStateChange;
        public event EventHandler<ConnectingFailedArgs>? ConnectingFailed;

        internal void HandlerConnectionStateChange(object? sender, ConnectionDeviceStateChangeArgs args) => ConnectionDeviceStateChange?.Invoke(sender, args);
        internal void HandlerConnectingFailed(object? sender, ConnectingFailedArgs args) => ConnectingFailed?.Invoke(sender, args);
    }
}
