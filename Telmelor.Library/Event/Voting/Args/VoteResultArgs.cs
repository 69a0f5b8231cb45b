/*
 * Pairs a microphone ID with its VoteResult for the VoteResult event; both are fixed once the
 * constructor runs.
 */
using Telmelor.Library.Models;

namespace Telmelor.Library.Event.Voting.Args
{
    public class VoteResultArgs
    {
        public VoteResultArgs(int microphoneID, VoteResult voteResult)
        {
            MicrophoneID = microphoneID;
            VoteResult = voteResult;
        }

        public int MicrophoneID { get; private set; }
        public VoteResult VoteResult { get; private set; }
    }
}
