namespace ralreRo.WebSocketClient.Events.Args
{
    /// <summary>
    /// VoteID is the id later votes are sent under; IsCheckPresent marks a presence check rather
    /// than a vote.
    /// </summary>
    public class VoteStartRequestArgs : EventArgs
    {
        public VoteStartRequestArgs(int voteID, bool isCheckPresent)
        {
            VoteID = voteID;
            IsCheckPresent = isCheckPresent;
        }

        public int VoteID { get; private set; }
        public bool IsCheckPresent { get; private set; }
    }
}
