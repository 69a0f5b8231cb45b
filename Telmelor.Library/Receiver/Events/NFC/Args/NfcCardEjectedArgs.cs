/*
 * Holds the ID of the microphone reported by NfcCardEjected.
 */
namespace Telmelor.Library.Receiver.Events.NFC.Args
{
    internal class NfcCardEjectedArgs
    {
        public int MicrophoneId { get; }
        internal NfcCardEjectedArgs(int microphoneId) => MicrophoneId = microphoneId;
    }
}
