/*
 * Holds the microphone ID for a VoteEnabled event, set by the constructor.
 */
namespace Telmelor.Library.Event.Voting.Args
{
    public class VoteEnabledArgs
    {
        public int MicrophoneID { get; private set; }

        public VoteEnabledArgs(int microphoneID)
        {
            MicrophoneID = microphoneID;
        }

    }
}
