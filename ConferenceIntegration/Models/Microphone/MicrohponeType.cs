/*
 * Microphone hardware categories: basic, wired with voting, or wireless.
 */
namespace ConferenceIntegration.Models.Microphone
{
    public enum MicrohponeType
    {
        Basic = 0,
        WiredWithVote = 1,
        Wireless = 2
    }
}
