/*
 * Holds the microphone ID for a RequsetOpenMicrophone event, set once by the constructor.
 */
namespace Telmelor.Library.Event.Microphone.Args
{
    public class RequestOpenMicrophoneArgs
    {
        public RequestOpenMicrophoneArgs(int microphoneID)
        {
            MicrophoneID = microphoneID;
        }

        public int MicrophoneID { get; private set; }
    }
}
