/*
 * Per-user vote flag; Voted takes the implicit value 1.
 */
namespace ConferenceIntegration.Enums
{
    public enum UserVoteState
    {
        NotVoted=0,
        Voted
    }
}
