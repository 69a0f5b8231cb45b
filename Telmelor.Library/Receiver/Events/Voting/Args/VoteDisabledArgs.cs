/*
 * Holds the microphone ID reported by VoteDisabled.
 */
namespace Telmelor.Library.Receiver.Events.Voting.Args
{
    internal class VoteDisabledArgs
    {
        public int MicrophoneID { get; }
        internal VoteDisabledArgs(int microphoneID) => MicrophoneID = microphoneID;
    }
}
