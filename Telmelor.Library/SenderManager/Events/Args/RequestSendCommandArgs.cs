/*
 * Carries a send request: the raw telegram bytes and their send type, both set only through the
 * constructor.
 */
using Telmelor.Library.Models;

namespace Telmelor.Library.SenderManager.Events.Args
{
    public class RequestSendCommandArgs
    {
        public byte[] Command { get; private set; }
        public TelegramSendType Type { get; private set; }

        public RequestSendCommandArgs(byte[] command, TelegramSendType type)
        {
            Command = command;
            Type = type;
        }
    }
}
