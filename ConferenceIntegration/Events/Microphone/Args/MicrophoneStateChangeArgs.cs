/*
 * Carries a microphone ID and its new state for a state-change event; both are fixed in the
 * constructor and read-only to outside code.
 */
using ConferenceIntegration.Enums;

namespace ConferenceIntegration.Events.Microphone.Args
{
    public class MicrophoneStateChangeArgs
    {
        public MicrophoneState State { get; private set; }
        public int MicrophoneID { get; private set; }

        public MicrophoneStateChangeArgs(int microphoneID,MicrophoneState state)
        {
            State = state;
            MicrophoneID = microphoneID;
        }
    }
}
