/*
 * Holds the microphone ID for a RequestVoice event, set by the constructor.
 */
namespace Telmelor.Library.Event.Microphone.Args
{
    public class RequestVoiceArgs
    {
        public RequestVoiceArgs(int microphoneID)
        {
            MicrophoneID = microphoneID;
        }

        public int MicrophoneID { get; private set; }
    }
}
