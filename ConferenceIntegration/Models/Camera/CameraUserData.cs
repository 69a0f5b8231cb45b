/*
 * Camera settings tied to one user ID: overlay, camera IP, preset number and name, and microphone
 * ID; strings default to empty, numbers to zero.
 */
namespace ConferenceIntegration.Models.Camera
{
    public class CameraUserData
    {
        public int UserId { get; set; }
        public int Overlay { get; set; }
        public string CameraIp { get; set; } = string.Empty;
        public int CameraPreset { get; set; }
        public string CamerPresetName { get; set; } = string.Empty;
        public int MicrophoneId { get; set; }
    }
}
