/*
 * Contract for the handshake component: Start, Stop and Reset control it, HandShakeReceive is its
 * inbound call, IsRequestHandShake is read-only state, and results come through Events.
 */
using Telmelor.Library.HandShake.Events;

namespace Telmelor.Library.HandShake.Interface
{
    public interface ITelmelorHandShake
    {
        TelmelorHandShakeEvents Events { get; }
        bool IsRequestHandShake { get; }
        void Start();
        void Stop();
        void Reset();
        void HandShakeReceive();
    }
}
