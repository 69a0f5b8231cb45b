/*
 * Carries the microphone ID for a ChairmanGiveVoice event; the value is fixed at construction and
 * has no setter.
 */
namespace Telmelor.Library.Event.Microphone.Args
{
    public class ChairmanGiveVoiceArgs
    {
        /// <param name="microphoneId">Microphone ID</param>
        public ChairmanGiveVoiceArgs(int microphoneId)
        {
            MicrophoneId = microphoneId;
        }

        /// <summary>
        /// Microphone's id
        /// </summary>
        public int MicrophoneId { get;  }
    }
}
