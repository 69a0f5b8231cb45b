/*
 * Relays voting notifications through five events, each raised by an internal Handler that passes
 * sender and arguments through and does nothing when there are no subscribers.
 */
using System;

using Telmelor.Library.Receiver.Events.Voting.Args;

namespace Telmelor.Library.Receiver.Events.Voting
{
    internal class ReceiveVotingEvents
    {
        public event EventHandler<VoteEnabledArgs>? VoteEnabled;
        public event EventHandler<VoteDisabledArgs>? VoteDisabled;
        public event EventHandler<VoteResultRequestArgs>? VoteResultRequest;
        public event EventHandler<ConfirmedVoteStartArgs>? ConfirmedVoteStart;
        public event EventHandler<ConfirmVoteWithdrawIntoMeetingArgs>? ConfirmVoteWithdrawIntoMeeting;


        /// <summary>
        /// Unlike the other groups, these handlers declare a non-nullable sender, so passing null
        /// draws a nullable warning.
        /// </summary>
        internal void HandlerVoteEnabled(object sender, VoteEnabledArgs args) => VoteEnabled?.Invoke(sender, args);
        internal void HandlerVoteDisabled(object sender, VoteDisabledArgs args) => VoteDisabled?.Invoke(sender, args);
        /// <summary>
        /// HandlerVoteResult raises the VoteResultRequest event; the names differ, so trace it by
        /// the event name.
        /// </summary>
        internal void HandlerVoteResult(object sender, VoteResultRequestArgs args) => VoteResultRequest?.Invoke(sender, args);
        internal void HandlerConfirmedVoteStart(object sender, ConfirmedVoteStartArgs args) => ConfirmedVoteStart?.Invoke(sender, args);
        internal void HandlerConfirmVoteWithdrawIntoMeeting(object sender, ConfirmVoteWithdrawIntoMeetingArgs args) => ConfirmVoteWithdrawIntoMeeting?.Invoke(sender, args);
    }
}
