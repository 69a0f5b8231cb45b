/*
 * Holds three camera lists: cameras, user-to-camera assignments and microphone-to-camera
 * assignments, each starting as an empty sequence so it can be enumerated before assignment.
 */
using System.Collections.Generic;
using System.Linq;

namespace ConferenceIntegration.Models.Camera
{
    public class CameraAllItems
    {
        public IEnumerable<CameraItem> cams { get; set; } = Enumerable.Empty<CameraItem>();
        public IEnumerable<CameraUserItem> cams_users { get; set; } = Enumerable.Empty<CameraUserItem>();
        public IEnumerable<CameraMicrophoneItem> cams_mics { get; set; } = Enumerable.Empty<CameraMicrophoneItem>();
    }
}
