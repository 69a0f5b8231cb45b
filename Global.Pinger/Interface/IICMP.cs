/*
 * Contract for the ping monitor: events, start, stop and a one-off reachability check.
 */
using Global.Pinger.Events;

namespace Global.Pinger.Interface
{
    public interface IICMP
    {
        ICMPEvents Events { get; }
        void Start();
        void Stop();
        bool IsReachable();
    }
}
