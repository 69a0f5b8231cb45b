/*
 * Exposes a public microphone state-change event that code in this assembly raises through the
 * internal handler, which forwards sender and args unchanged.
 */
using ConferenceIntegration.Events.Microphone.Args;
using System;

namespace ConferenceIntegration.Events.Microphone
{
    public class MicrophoneEvents
    {
        public event EventHandler<MicrophoneStateChangeArgs> MicrophoneStateChange;
        internal void HandlerMicrophoneStateChange(object sender, MicrophoneStateChangeArgs args)
        {
            // With no subscribers the null-conditional makes this a no-op.
            MicrophoneStateChange?.Invoke(sender, args);
        }
    }
}
