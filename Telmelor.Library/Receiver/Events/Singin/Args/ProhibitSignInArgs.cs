/*
 * Carries the microphone ID for ProhibitSignIn, fixed once it is constructed.
 */
namespace Telmelor.Library.Receiver.Events.Singin.Args
{
    internal class ProhibitSignInArgs
    {
        public int MicrophoneID { get; }
        internal ProhibitSignInArgs(int microphoneID) => MicrophoneID = microphoneID;
    }
}
