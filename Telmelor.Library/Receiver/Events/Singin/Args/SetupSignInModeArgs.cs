/*
 * Empty payload for SetupSignInMode; the event itself is the signal.
 */
namespace Telmelor.Library.Receiver.Events.Singin.Args
{
    internal class SetupSignInModeArgs
    {
        internal SetupSignInModeArgs()
        {
        }
    }
}
