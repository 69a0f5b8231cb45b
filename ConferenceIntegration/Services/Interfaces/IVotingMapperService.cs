/*
 * Contract for mapping a library VoteResult to the REST client's VoteAnswer.
 */
using ralreRo.Rest.Client.Enums;
using Telmelor.Library.Models;

namespace ConferenceIntegration.Services.Interfaces
{
    public interface IVotingMapperService
    {
        VoteAnswer Map(VoteResult voteResult);
    }
}
