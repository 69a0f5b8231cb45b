/*
 * Two-valued microphone mute flag, with Muted as the zero default.
 */
namespace ConferenceIntegration.Enums
{
    public enum MicrophoneMuteState
    {
        Muted=0,
        Unmuted=1
    }
}
