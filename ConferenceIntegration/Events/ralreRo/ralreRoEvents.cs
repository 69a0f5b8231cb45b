/*
 * Publishes the ralreRo web-socket connection change event; code in this assembly raises it
 * through the internal handler, which forwards sender and args and does nothing without
 * subscribers.
 */
using ConferenceIntegration.Events.ralreRo.Args;
using System;

namespace ConferenceIntegration.Events.ralreRo
{
    public class ralreRoEvents
    {
        public event EventHandler<ralreRoWebSocketConnectionChangeArgs> ralreRoWebSocketConnectionChange;
        internal void HandlereSesjaWebSocketConnectionChange(object sender, ralreRoWebSocketConnectionChangeArgs args)
        {
            ralreRoWebSocketConnectionChange?.Invoke(sender, args);
        }
    }
}
