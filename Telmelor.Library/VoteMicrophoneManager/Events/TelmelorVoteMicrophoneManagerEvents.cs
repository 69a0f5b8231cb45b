/*
 * Holds the two vote request events and lets other classes raise them, because a C# event can only
 * be invoked from inside its own class. Each Handler method forwards its sender and args to the
 * subscribers and does nothing when none is attached.
 */
using System;
using Telmelor.Library.VoteMicrophoneManager.Events.Args;

namespace Telmelor.Library.VoteMicrophoneManager.Events
{
    public class TelmelorVoteMicrophoneManagerEvents
    {
        public event EventHandler<ActivateMicrophoneVoteRequestArgs> ActivateMicrophoneVoteRequest;
        public event EventHandler<DeactivateMicrophoneVoteRequestArgs> DeactivateMicrophoneVoteRequest;



        public void HandlerActivateMicrophoneVoteRequest(object sender, ActivateMicrophoneVoteRequestArgs args)
        {
            ActivateMicrophoneVoteRequest?.Invoke(sender, args);
        }

        public void HandlerDeactivateMicrophoneVoteRequest(object sender, DeactivateMicrophoneVoteRequestArgs args)
        {
            DeactivateMicrophoneVoteRequest?.Invoke(sender, args);
        }
    }
}
