/*
 * Empty payload; raising the AnyTelegramReceive event is the signal.
 */
namespace Telmelor.Library.Receiver.Events.Common.Args
{
    internal class AnyTelegramReceiverArgs
    {
        internal AnyTelegramReceiverArgs() 
        {
        }
    }
}
