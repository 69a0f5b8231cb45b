/*
 * Carries the microphone ID for an AdVocem event, read-only after construction so every handler
 * sees the same value.
 */
namespace Telmelor.Library.Event.Microphone.Args
{
    public class RequestAdVocemArgs
    {
        /// <param name="microphoneId">Microphone ID</param>
        public RequestAdVocemArgs(int microphoneId)
        {
            MicrophoneId = microphoneId;
        }

        /// <summary>
        /// Microphone's ID
        /// </summary>
        public int MicrophoneId { get;  }
    }
}
