/*
 * A user's speaking state, from Idle through three waiting kinds to Speaking.
 */
namespace ConferenceIntegration.Enums
{
    public enum UserSpeakState
    {
        Idle = 0,
        Waiting = 1,
        WaitingAV = 2,
        WaitingWF = 3,
        Speaking = 4
    }
}
