/*
 * Holds the microphone ID for a SignInResponse event, set by the constructor.
 */
namespace Telmelor.Library.Event.SingIn.Args
{
    public class SignInResponseArgs
    {
        public SignInResponseArgs(int microphoneID)
        {
            MicrophoneID = microphoneID;
        }

        public int MicrophoneID { get; private set; }
    }
}
