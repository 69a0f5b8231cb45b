/*
 * Holds the microphone ID for a RequestEndTalk event, set by the constructor.
 */
namespace Telmelor.Library.Event.Microphone.Args
{
    public class RequestEndTalkArgs
    {
        public RequestEndTalkArgs(int microphoneID)
        {
            MicrophoneID = microphoneID;
        }

        public int MicrophoneID { get; private set; }
    }
}
