/*
 * Two-valued microphone state, unlike Enums.MicrophoneState, which also has Pending.
 */
namespace ConferenceIntegration.Models.Common
{
    public enum MicrophoneState
    {
        Off = 0,
        On = 1
    }
}
