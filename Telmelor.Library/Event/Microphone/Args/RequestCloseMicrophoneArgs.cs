/*
 * Holds the microphone ID for a RequestCloseMicrophone event, set once by the constructor.
 */
namespace Telmelor.Library.Event.Microphone.Args
{
    public class RequestCloseMicrophoneArgs
    {
        public RequestCloseMicrophoneArgs(int microphoneID)
        {
            MicrophoneID = microphoneID;
        }

        public int MicrophoneID { get; private set; }
    }
}
