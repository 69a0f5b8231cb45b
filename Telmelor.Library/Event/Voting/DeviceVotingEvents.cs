/*
 * Exposes voting events to library users: a result per microphone, and voting being enabled or
 * disabled for a microphone. Internal code raises each event through its Handler method, which
 * forwards sender and args unchanged and skips the call when nothing is subscribed.
 */
using System;
using Telmelor.Library.Event.Voting.Args;

namespace Telmelor.Library.Event.Voting
{
    public class DeviceVotingEvents
    {
        public event EventHandler<VoteResultArgs> VoteResult;

        public event EventHandler<VoteEnabledArgs> VoteEnabled;
        public event EventHandler<VoteDisabledArgs> VoteDisabled;


        internal void HandlerVoteResult(object sender, VoteResultArgs args)
        {
            VoteResult?.Invoke(sender, args);
        }
        internal void HandlerVoteEnabled(object sender, VoteEnabledArgs args)
        {
            VoteEnabled?.Invoke(sender, args);
        }

        internal void HandlerVoteDisabled(object sender, VoteDisabledArgs args)
        {
            VoteDisabled?.Invoke(sender, args);
        }
    }
}
