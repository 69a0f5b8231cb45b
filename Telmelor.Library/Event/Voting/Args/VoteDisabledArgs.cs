/*
 * Holds the microphone ID for a VoteDisabled event, set by the constructor.
 */
namespace Telmelor.Library.Event.Voting.Args
{
    public class VoteDisabledArgs
    {
        public int MicrophoneID { get; private set; }

        public VoteDisabledArgs(int microphoneID)
        {
            MicrophoneID = microphoneID;
        }

    }
}
