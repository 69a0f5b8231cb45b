/*
 * Holds the microphone ID reported by SingInResponse, set by the internal constructor.
 */
namespace Telmelor.Library.Receiver.Events.Singin.Args
{
    internal class SingInResponseArgs
    {
        public int MicrophoneID { get; }
        internal SingInResponseArgs(int microphoneID) => MicrophoneID = microphoneID;
    }
}
