/*
 * Recording status, where the zero default Idle means no recording.
 */
namespace ConferenceIntegration.Enums
{
    public enum RecordingStatus
    {
        Idle = 0,
        Recording = 1
    }
}
