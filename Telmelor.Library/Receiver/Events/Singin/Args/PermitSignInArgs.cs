/*
 * Carries the microphone ID for PermitSignIn, read-only after construction.
 */
namespace Telmelor.Library.Receiver.Events.Singin.Args
{
    internal class PermitSignInArgs
    {
        public int MicrophoneID { get; }
        internal PermitSignInArgs(int microphoneID) => MicrophoneID = microphoneID;
    }
}
