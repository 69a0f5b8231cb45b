/*
 * Pairs a participant Uid with a microphone id and a timestamp; it has no behavior.
 */
namespace ConferenceIntegration.Services.CameraControl.Models
{
    class ParticipantItem
    {
        public int Uid { get; set; }
        public int MicrophoneId { get; set; }
        public DateTime Timestamp { get; set; }

        public ParticipantItem()
        { }
    }
}
