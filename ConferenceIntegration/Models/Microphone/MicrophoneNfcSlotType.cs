/*
 * Kind of NFC reader on a microphone; None and Unknown are separate values.
 */
namespace ConferenceIntegration.Models.Microphone
{
    public enum MicrophoneNFCSlotType
    {
        Slot = 0,
        Touch = 1,
        None = 2,
        Unknown = 3
    }
}
