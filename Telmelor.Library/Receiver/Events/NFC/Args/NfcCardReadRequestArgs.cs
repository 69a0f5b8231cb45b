/*
 * Public payload wrapping the parsed message for NfcCardReadRequest, with a public constructor as
 * well.
 */
using Telmelor.Library.Receiver.Struct;

namespace Telmelor.Library.Receiver.Events.NFC.Args
{
    public class NfcCardReadRequestArgs
    {
        public NfcCardReadRequestArgs(ParsedMessage request) => Request = request;

        public ParsedMessage Request { get; }
    }
}
