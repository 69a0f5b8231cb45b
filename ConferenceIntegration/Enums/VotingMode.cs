/*
 * Voting session modes; Voting and SignIn take the implicit values 1 and 2.
 */
namespace ConferenceIntegration.Enums
{
    public enum VotingMode
    {

        Idle =0,
        Voting,
        SignIn

    }
}
