/*
 * Carries the parsed receiver message behind RequestAdVocem as the read-only Request property.
 */
using Telmelor.Library.Receiver.Struct;

namespace Telmelor.Library.Receiver.Events.Microphone.Args
{
    internal class RequestAdVocemArgs
    {
        public ParsedMessage Request { get; }
        internal RequestAdVocemArgs(ParsedMessage request)=> Request = request;
    }
}
