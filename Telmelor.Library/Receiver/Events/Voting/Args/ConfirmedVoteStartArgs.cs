/*
 * Wraps the parsed message for ConfirmedVoteStart; this.Message separates the property from the
 * same-named parameter.
 */
using Telmelor.Library.Receiver.Struct;

namespace Telmelor.Library.Receiver.Events.Voting.Args
{
    internal class ConfirmedVoteStartArgs
    {
        public ParsedMessage Message { get; }

        internal ConfirmedVoteStartArgs(ParsedMessage Message)
        {
            this.Message = Message;
        }
    }
}
