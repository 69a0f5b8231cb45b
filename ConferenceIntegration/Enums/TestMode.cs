/*
 * Test-mode choices; Voting takes the implicit value 1.
 */
namespace ConferenceIntegration.Enums
{
    public enum TestMode
    {
        Discussion = 0,
        Voting
    }
}
