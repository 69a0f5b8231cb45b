/*
 * AddCommand pairs each byte[] telegram with its TelegramSendType. The other calls take no
 * arguments and return nothing, so the manager's reactions are visible only through Events.
 */
using Telmelor.Library.Models;
using Telmelor.Library.SenderManager.Events;

namespace Telmelor.Library.SenderManager.Interface
{
    public interface ITelmelorSenderManager
    {
        TelmelorSenderManagerEvents Events { get; }
        void AddCommand(byte[] command, TelegramSendType commnadType);
        void CommandSent();
        void CommandReceived();
        void Connected();
        void Disconnected();
        void HandShakeLock();
        void HandShakeRelease();

    }
}
