/*
 * Microphone online status; Unknow stands apart at 20.
 */
namespace ConferenceIntegration.Models.Microphone
{
    public enum MicrophoneOnlineStatus
    {
        Online = 0,
        Offline = 1,
        Unknow = 20
    }
}
