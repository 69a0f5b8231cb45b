/*
 * Carries the microphone ID for a vote-deactivation request, and the constructor always replaces
 * the -1 default.
 */
namespace Telmelor.Library.VoteMicrophoneManager.Events.Args
{
    public class DeactivateMicrophoneVoteRequestArgs
    {
        public int MicrophoneID = -1;

        public DeactivateMicrophoneVoteRequestArgs(int microphoneID)
        {
            MicrophoneID = microphoneID;
        }
    }
}
