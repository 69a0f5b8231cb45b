/*
 * Relays send requests. HandlerRequestSendCommand raises RequestSendCommand with the given sender
 * and args, and does nothing when nobody has subscribed.
 */
using System;
using Telmelor.Library.SenderManager.Events.Args;

namespace Telmelor.Library.SenderManager.Events
{
    public class TelmelorSenderManagerEvents
    {
        public event EventHandler<RequestSendCommandArgs> RequestSendCommand;
        public void HandlerRequestSendCommand(object sender, RequestSendCommandArgs args)
        {
            RequestSendCommand?.Invoke(sender, args);
        }
    }
}
