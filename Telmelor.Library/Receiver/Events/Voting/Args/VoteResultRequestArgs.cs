/*
 * Payload for VoteResultRequest; its Request message is internal, so only this assembly can read
 * it.
 */
using Telmelor.Library.Receiver.Struct;

namespace Telmelor.Library.Receiver.Events.Voting.Args
{ 
    internal class VoteResultRequestArgs
    {
        public VoteResultRequestArgs(ParsedMessage Request) => this.Request = Request;

        internal ParsedMessage Request { get; }
    }
}
