/*
 * Wraps the parsed receiver message for CharimanRequestAllOff, exposed read-only as Request.
 */
using Telmelor.Library.Receiver.Struct;

namespace Telmelor.Library.Receiver.Events.Microphone.Args
{
    internal class CharimanRequestAllOffArgs
    {
        internal CharimanRequestAllOffArgs(ParsedMessage Request) => this.Request = Request;

        public ParsedMessage Request { get; }
    }
}
