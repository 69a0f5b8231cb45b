/*
 * Pairs a microphone Id with a MicrophoneState value.
 */
using ConferenceIntegration.Enums;

namespace ConferenceIntegration.Models.Microphone;

public class MicrophoneItemState
{
    public int Id { get; set; }
    public MicrophoneState State { get; set; }
}
