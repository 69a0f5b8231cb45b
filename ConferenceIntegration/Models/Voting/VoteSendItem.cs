/*
 * Holds one vote submission for the REST server together with a retry counter; Attempt starts at
 * zero and VoteSenderService raises it after each failed try.
 */
using ralreRo.Rest.Client.Enums;

namespace ConferenceIntegration.Models.Voting
{
    public class VoteSendItem
    {
        public Guid Id { get; set; }
        public string Token { get; set; } = string.Empty;
        public int Kid { get; set; }
        public int Uid { get; set; }
        public int VoteID { get; set; }
        public VoteAnswer VoteResult { get; set; }
        public int Attempt { get; set; } = 0;
    }
}
