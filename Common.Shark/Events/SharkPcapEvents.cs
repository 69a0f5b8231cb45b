/*
 * Relays capture setup failures: each Handler method raises its matching event with the given
 * sender and args, and does nothing when there are no subscribers.
 */
using Common.Shark.Events.Args;
using System;

namespace Common.Shark.Events
{
    public class SharkPcapEvents
    {
        public event EventHandler<NoPcapDriverArgs> NoPcapDriver;
        public event EventHandler<NoInterfaceFindArgs> NoInterfaceFind;
        public void HandlerNoPcapDriver(object sender, NoPcapDriverArgs e) => NoPcapDriver?.Invoke(sender, e);
        public void HandlerNoInterfaceFind(object sender, NoInterfaceFindArgs e) => NoInterfaceFind?.Invoke(sender, e);

    }
}
