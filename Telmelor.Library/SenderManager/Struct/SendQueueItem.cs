/*
 * One queued outgoing telegram with its enqueue time, which is used to log how long it waited.
 */
using System;
using Telmelor.Library.Models;

namespace Telmelor.Library.SenderManager.Struct
{
    public class SendQueueItem
    {
        public byte[] Telegram { get; set; } = new byte[0];
        public DateTime AddedDate { get; set; }
        public TelegramSendType TelegramType { get; set; } = TelegramSendType.UnknowTelegram;
    }
}
