/*
 * Pairs a Uid with a MicrophoneState, both fixed at construction. MicrophoneState resolves through
 * the imported namespaces, not through ConferenceIntegration.Enums, which this file does not
 * import.
 */
using ConferenceIntegration.Models.Common;
using ConferenceIntegration.Models.Microphone;

namespace ConferenceIntegration.Events.App.Args
{
    public class UpdateMicrophoneStateArgs
    {
        public UpdateMicrophoneStateArgs(int Uid, MicrophoneState MicrophoneState)
        {
            this.Uid = Uid;
            this.MicrophoneState = MicrophoneState;
        }


        public int Uid { get; private set; }
        public MicrophoneState MicrophoneState { get; private set; }
    }
}
