using Newtonsoft.Json;

namespace ralreRo.Rest.Client.Models
{
    /// <summary>
    /// Camera preset entry; the overlay number is nullable here, so a missing "overlay" in JSON
    /// stays null instead of becoming 0.
    /// </summary>
    public class CameraItem
    {
        // adres IP kamery
        [JsonProperty("ip")]
        public string AdressIp { get; set; } = string.Empty;

        // numer nakładki
        [JsonProperty("overlay")]
        public int? OverlayNumber { get; set; }

        // numer presetu kamery
        [JsonProperty("preset_number")]
        public int PresetnNumber { get; set; }

        // nazwa presetu kamery
        [JsonProperty("preset_name")]
        public string PresentName { get; set; } = string.Empty;
    }
    /// <summary>
    /// Camera preset bound to a user; unlike the other camera items, a missing "overlay"
    /// deserializes as 0.
    /// </summary>
    public class CameraUserItem
    {
        // adres IP kamery
        [JsonProperty("ip")]
        public string AdressIp { get; set; } = string.Empty;

        // id przypisanego uzytkownika
        [JsonProperty("uid")]
        public int UserId { get; set; }

        // numer presetu kamery
        [JsonProperty("preset_number")]
        public int PresetnNumber { get; set; }

        // nazwa presetu kamery
        [JsonProperty("preset_name")]
        public string PresentName { get; set; } = string.Empty;

        // numer overlay
        [JsonProperty("overlay")]
        public int OverlayNumber { get; set; }
    }

    /// <summary>
    /// Camera preset bound to a microphone rather than a user, matched through "micid".
    /// </summary>
    public class CameraMicrophoneItem
    {
        // adres IP kamery
        [JsonProperty("ip")]
        public string AdressIp { get; set; } = string.Empty;

        // id przypisanego mikrofonu
        [JsonProperty("micid")]
        public int MicrophoneId { get; set; }

        // numer nakładki
        [JsonProperty("overlay")]
        public int? OverlayNumber { get; set; }

        // numer presetu kamery
        [JsonProperty("preset_number")]
        public int PresetnNumber { get; set; }

        // nazwa presetu kamery
        [JsonProperty("preset_name")]
        public string PresentName { get; set; } = string.Empty;
    }
}
