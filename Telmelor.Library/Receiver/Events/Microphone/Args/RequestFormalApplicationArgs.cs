/*
 * Wraps the parsed receiver message for RequestFormalApplication as a read-only Request set at
 * construction.
 */
using Telmelor.Library.Receiver.Struct;

namespace Telmelor.Library.Receiver.Events.Microphone.Args
{
    internal class RequestFormalApplicationArgs
    {
        public ParsedMessage Request { get; }
        internal RequestFormalApplicationArgs(ParsedMessage request) => Request = request;
    }
}
