/*
 * Internal relay with one event, AnyTelegramReceive, raised through HandlerAnyTelegramReceive and
 * skipped when nothing is subscribed.
 */
using System;
using Telmelor.Library.Receiver.Events.Common.Args;

namespace Telmelor.Library.Receiver.Events.Common
{
    internal class ReceiveCommonEvents
    {
        public event EventHandler<AnyTelegramReceiverArgs> AnyTelegramReceive;

        internal void HandlerAnyTelegramReceive(object sender, AnyTelegramReceiverArgs args)
        {
           AnyTelegramReceive?.Invoke(sender, args);
        }
    }
}
