/*
 * Internal contract that takes raw message bytes through SetMessage and exposes ReceiveEvents.
 */
using Telmelor.Library.Receiver.Events;

namespace Telmelor.Library.Receiver.Interfaces
{
    interface ITelmelorReceiver
    {
        ReceiveEvents Events { get; }
        void SetMessage(byte[] message);
    }
}
