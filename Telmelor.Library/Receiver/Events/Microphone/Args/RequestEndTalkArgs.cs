/*
 * Holds the parsed message for RequestEndTalk; only this assembly can construct it.
 */
using Telmelor.Library.Receiver.Struct;

namespace Telmelor.Library.Receiver.Events.Microphone.Args
{
    internal class RequestEndTalkArgs
    {
        internal RequestEndTalkArgs(ParsedMessage request) => Request = request;

        public ParsedMessage Request { get; }
    }
}
