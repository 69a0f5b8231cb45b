/*
 * Carries the DeviceState reported with a ralreRo web-socket connection change; the public setter
 * allows changing it after construction.
 */
using Telmelor.Library.Models;

namespace ConferenceIntegration.Events.ralreRo.Args
{
    public class ralreRoWebSocketConnectionChangeArgs
    {

        public ralreRoWebSocketConnectionChangeArgs(DeviceState state)
        {
            State = state;
        }
        public DeviceState State { get; set; }

    }
}
