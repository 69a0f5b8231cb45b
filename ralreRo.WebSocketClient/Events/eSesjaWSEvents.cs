using ralreRo.WebSocketClient.Events.Args;

namespace ralreRo.WebSocketClient.Events
{
    /// <summary>
    /// The connection state and the requests the session server pushes; raised from the client's
    /// background tasks.
    /// </summary>
    public class eSesjaWSEvents
    {
        public event EventHandler<SocketConnectedArgs>? SocketConnected;
        public event EventHandler<SocketDisconnectedArgs>? SocketDisconnected;
        public event EventHandler<DiscussionListChangedArgs>? DiscussionListChanged;
        public event EventHandler<VoteStartRequestArgs>? VoteStartRequest;
        public event EventHandler<VoteResultRequestArgs>? VoteResultRequest;
        public event EventHandler<VoteCancelRequestArgs>? VoteCancelRequest;

        internal void HandlerSocketConnected(object sender, SocketConnectedArgs args)
        {
            SocketConnected?.Invoke(sender, args);
        }

        internal void HandlerSocketDisconnected(object sender, SocketDisconnectedArgs args)
        {
            SocketDisconnected?.Invoke(sender, args);
        }

        internal void HandlerDiscussionListChanged(object sender, DiscussionListChangedArgs args)
        {
            DiscussionListChanged?.Invoke(sender, args);
        }

        internal void HandlerVoteStartRequest(object sender, VoteStartRequestArgs args)
        {
            VoteStartRequest?.Invoke(sender, args);
        }

        internal void HandlerVoteResultRequest(object sender, VoteResultRequestArgs args)
        {
            VoteResultRequest?.Invoke(sender, args);
        }

        internal void HandlerVoteCancelRequest(object sender, VoteCancelRequestArgs args)
        {
            VoteCancelRequest?.Invoke(sender, args);
        }
    }
}
