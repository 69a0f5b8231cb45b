/*
 * Holds the parsed receiver message delivered with RequestVoice as the read-only Request.
 */
using Telmelor.Library.Receiver.Struct;

namespace Telmelor.Library.Receiver.Events.Microphone.Args
{ 
    internal class RequestVoiceArgs
    {
        internal RequestVoiceArgs(ParsedMessage request)=>Request = request;

        public ParsedMessage Request { get; }
    }
}
