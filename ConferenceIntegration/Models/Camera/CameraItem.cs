/*
 * One camera preset entry with camera IP, preset number and name, and overlay; text fields default
 * to empty strings.
 */
namespace ConferenceIntegration.Models.Camera
{
    public class CameraItem
    {
        public string AdressIp { get; set; } = string.Empty;
        public int PresetNumber { get; set; }
        public string PresentName { get; set; } = string.Empty;
        public int Overlay { get; set; }
    }
}
