using ralreRo.WebSocketClient.Enums;

namespace ralreRo.WebSocketClient.Events.Args
{
    /// <summary>
    /// UserId is the session server's user id (uid).
    /// </summary>
    public class DiscussionListChangedArgs : EventArgs
    {
        public DiscussionListChangedArgs(int userId, DiscussState state)
        {
            UserId = userId;
            State = state;
        }

        public int UserId { get; private set; }
        public DiscussState State { get; private set; }
    }
}
