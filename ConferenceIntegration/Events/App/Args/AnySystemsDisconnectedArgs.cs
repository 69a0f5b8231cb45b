/*
 * Carries the application's DeviceState for the any-system-disconnected event; it can be set only
 * inside the class.
 */
using Telmelor.Library.Models;

namespace ConferenceIntegration.Events.App.Args
{
    public class AnySystemsDisconnectedArgs
    {
        public AnySystemsDisconnectedArgs(DeviceState AppState)
        {
            this.AppState = AppState;
        }
        public DeviceState AppState { get; private set; }
    }
}
