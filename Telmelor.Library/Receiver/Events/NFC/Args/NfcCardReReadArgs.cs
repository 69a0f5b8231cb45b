/*
 * Public payload carrying the microphone ID for NfcCardReRead.
 */
namespace Telmelor.Library.Receiver.Events.NFC.Args
{
    public class NfcCardReReadArgs
    {
        internal NfcCardReReadArgs(int microphoneId) => MicrophoneId = microphoneId;
        public int MicrophoneId { get; }
    }
}
