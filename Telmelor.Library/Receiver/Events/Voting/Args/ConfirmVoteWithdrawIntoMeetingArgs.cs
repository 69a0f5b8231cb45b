/*
 * Wraps the parsed message for ConfirmVoteWithdrawIntoMeeting as the read-only Message property.
 */
using Telmelor.Library.Receiver.Struct;

namespace Telmelor.Library.Receiver.Events.Voting.Args
{
    internal class ConfirmVoteWithdrawIntoMeetingArgs
    {
        public ParsedMessage Message { get; }

        internal ConfirmVoteWithdrawIntoMeetingArgs(ParsedMessage message) => Message = message;
    }
}
