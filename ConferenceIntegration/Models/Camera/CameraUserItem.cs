/*
 * Links a user ID to a camera IP, preset number and name, and overlay; string fields start empty
 * instead of null.
 */
namespace ConferenceIntegration.Models.Camera
{
    public class CameraUserItem
    {
        public int UserId { get; set; }
        public int Overlay { get; set; }
        public string AdressIp { get; set; } = string.Empty;
        public int PresetnNumber { get; set; }
        public string PresetName { get; set; } = string.Empty;
    }
}
