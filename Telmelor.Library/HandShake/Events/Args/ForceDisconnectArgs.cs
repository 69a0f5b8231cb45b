/*
 * Empty, internal-only payload for the ForceDisconnect handshake event; raising the event is the
 * signal.
 */
namespace Telmelor.Library.HandShake.Events.Args
{
    internal class ForceDisconnectArgs
    {
        public ForceDisconnectArgs()
        {
        }
    }
}
