/*
 * Maps the camera, camera-user and camera-microphone lists of the getcams.asp JSON; each starts
 * empty, so a missing key yields an empty sequence instead of null.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace ralreRo.Rest.Client.Models;

public class CameraDatas
{
    [JsonProperty("cams")]
    public IEnumerable<CameraItem> Cameras { get; set; } = Enumerable.Empty<CameraItem>();
    [JsonProperty("cams_users")]
    public IEnumerable<CameraUserItem> CameraUsers { get; set; } = Enumerable.Empty<CameraUserItem>();
    [JsonProperty("cams_mics")]
    public IEnumerable<CameraMicrophoneItem> CameraMicrophones { get; set; } = Enumerable.Empty<CameraMicrophoneItem>();
}
