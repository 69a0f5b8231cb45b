/*
 * Criteria for filtering microphones, either by type or by online status.
 */
namespace ConferenceIntegration.Models.Microphone
{
    public enum MicrophoneIFilterType
    {
        ByType = 0,
        ByOnlineStatus = 1
    }
}
