/*
 * Contract for sending one user's VoteAnswer for a given vote id.
 */
using ralreRo.Rest.Client.Enums;
 
namespace ConferenceIntegration.Services.Interfaces
{
    public interface IVoteSenderService
    {
        void SendVote(int userId, int voteId, VoteAnswer answer);
    }
}
