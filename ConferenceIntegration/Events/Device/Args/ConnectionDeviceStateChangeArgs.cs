/*
 * Carries the DeviceState after a connection state change; callers outside the class can only read
 * it.
 */
using Telmelor.Library.Models;

namespace ConferenceIntegration.Events.Device.Args
{
    public class ConnectionDeviceStateChangeArgs
    {
        public ConnectionDeviceStateChangeArgs(DeviceState state)
        {
            State = state;
        }
        public DeviceState State { get; private set; }
    }
}
