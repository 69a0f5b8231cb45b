/*
 * Holds the microphone ID for VoteEnabled; its private setter leaves construction as the only
 * writer.
 */
namespace Telmelor.Library.Receiver.Events.Voting.Args
{
    internal class VoteEnabledArgs
    {
        public int MicrophoneID { get; private set; }
        internal VoteEnabledArgs(int microphoneID) => MicrophoneID = microphoneID;
    }
}
