/*
 * Wraps a parsed keep-alive message for a receiver event; the constructor is internal, so only
 * library code creates it.
 */
using Telmelor.Library.Receiver.Struct;

namespace Telmelor.Library.Receiver.Events.Args
{
    internal class KeepAliveResponseArrivedArgs
    {
        internal KeepAliveResponseArrivedArgs(KeepAliveParsedMessage KeepAlive)
        {
            this.KeepAlive = KeepAlive;
        }

        public KeepAliveParsedMessage KeepAlive { get; }
    }
}
