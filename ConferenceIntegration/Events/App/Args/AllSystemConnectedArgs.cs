/*
 * Carries the application's DeviceState for the all-systems-connected event; it can be set only
 * inside the class.
 */
using Telmelor.Library.Models;

namespace ConferenceIntegration.Events.App.Args
{
    public class AllSystemConnectedArgs
    {
        public AllSystemConnectedArgs(DeviceState AppState)
        {
            this.AppState = AppState;
        }
        public DeviceState AppState { get; private set; }
    }
}
