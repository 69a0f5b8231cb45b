/*
 * Requests online status by adding two fixed command frames to the injected sender manager, both
 * tagged GetOnlineStatus. The frames are added in the order written, and this class reads no
 * reply.
 */
using Telmelor.Library.Models;
using Telmelor.Library.Online.Interface;
using Telmelor.Library.SenderManager.Interface;

namespace Telmelor.Library.Online
{
    internal class TelmelorOnlineStatus : ITelmelorOnlineStatus
    {
        private readonly ITelmelorSenderManager _senderManager;


        public TelmelorOnlineStatus(ITelmelorSenderManager senderManager)
        {
            _senderManager = senderManager;
        }

        public void GetOnlineStatus()
        {
            _senderManager.AddCommand(new byte[] { 0x00, 0x06, 0x00, 0x2A, 0x00, 0x01, 0xFC, 0xFC }, TelegramSendType.GetOnlineStatus);
            _senderManager.AddCommand(new byte[] { 0x00, 0x06, 0x00, 0x2A, 0x00, 0x81, 0xFC, 0xFC }, TelegramSendType.GetOnlineStatus);
        }
    }
}
