/*
 * Links a microphone ID to a camera IP, preset number and name, and overlay; string fields default
 * to empty rather than null.
 */
namespace ConferenceIntegration.Models.Camera
{
    public class CameraMicrophoneItem
    {
        public int MicrophoneId { get; set; }
        public int Overlay { get; set; }
        public string AddressIp { get; set; } = string.Empty;
        public int PresetNumber { get; set; }
        public string PresetName { get; set; } = string.Empty;
    }
}
