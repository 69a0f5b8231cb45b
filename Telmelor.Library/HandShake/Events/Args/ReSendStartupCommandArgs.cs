/*
 * Empty payload for the ReSendStartupCommand event; raising the event is the signal.
 */
namespace Telmelor.Library.HandShake.Events.Args
{
    public class ReSendStartupCommandArgs
    {
        public ReSendStartupCommandArgs()
        {
        }
    }
}
