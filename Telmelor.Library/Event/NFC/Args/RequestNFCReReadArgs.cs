/*
 * Carries the microphone ID for a RequestNFCReRead event, read-only after construction.
 */
namespace Telmelor.Library.Event.NFC.Args
{
    public class RequestNFCReReadArgs
    {
        public RequestNFCReReadArgs(int microphoneId)
        {
            MicrophoneId = microphoneId;
        }

        public int MicrophoneId { get; }
    }
}
