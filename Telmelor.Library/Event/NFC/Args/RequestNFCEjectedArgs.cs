namespace Telmelor.Library.Event.NFC.Args
{
    public class RequestNFCEjectedArgs
    {
        /// <param name="microphoneId">Microphone ID</param>
        public RequestNFCEjectedArgs(int microphoneId)
        {
            MicrophoneId = microphoneId;
        }
        /// <summary>
        /// Microphone ID
        /// </summary>
        public int MicrophoneId { get;  }
    }
}
