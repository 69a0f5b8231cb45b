/*
 * JSON models for the microphone and user configuration reply, keyed with short lowercase names.
 * UsersConfiguration holds five collections that default to empty, so a reply missing a key yields
 * an empty sequence rather than null. The item classes link users and microphones through nullable
 * uid and micid values.
 */
using Newtonsoft.Json;

namespace ralreRo.Rest.Client.Models
{
    public class UsersConfiguration
    {
        [JsonProperty("list")]
        public IEnumerable<UserMicrophoneAssigned> UserMicrophoneAssigneds { get; set; } = Enumerable.Empty<UserMicrophoneAssigned>();
        [JsonProperty("nfc")]
        public IEnumerable<UserNfc> UserNfcs { get; set; } = Enumerable.Empty<UserNfc>();
        [JsonProperty("microphones")]
        public IEnumerable<MicrophoneConfiguration> MicrophoneConfigurations { get; set; } = Enumerable.Empty<MicrophoneConfiguration>();
        [JsonProperty("users")]
        public IEnumerable<Users> Users { get; set; } = Enumerable.Empty<Users>();
        /// <summary>
        /// Chairmen are given only as bare user ids, not as objects.
        /// </summary>
        [JsonProperty("chairmen")]
        public IEnumerable<int> ChairmensId { get; set; } = Enumerable.Empty<int>();
    }

    public class UserMicrophoneAssigned
    {
        [JsonProperty("micid")]
        public int? MicrophoneId { get; set; }

        [JsonProperty("uid")]
        public int? UserId { get; set; }

        [JsonProperty("user")]
        public string? User { get; set; }
    }

    public class Users
    {
        [JsonProperty("uid")]
        public int? UserId { get; set; }

        [JsonProperty("user")]
        public string? User { get; set; }

        [JsonProperty("voting")]
        public bool HasVoting { get; set; }
    }

    /// <summary>
    /// Ties a user to a microphone and an NFC string; every field may be null.
    /// </summary>
    public class UserNfc
    {
        [JsonProperty("uid")]
        public int? UserId { get; set; }

        [JsonProperty("user")]
        public string? User { get; set; }

        [JsonProperty("micid")]
        public int? MicrophoneId { get; set; }

        [JsonProperty("nfc")]
        public string? Nfc { get; set; }
    }

    public class MicrophoneConfiguration
    {
        [JsonProperty("micid")]
        public int? MicrophoneId { get; set; }

        [JsonProperty("model")]
        public string? Model { get; set; }

        [JsonProperty("nfc")]
        public bool IsNfc { get; set; } = false;

        [JsonProperty("voting")]
        public bool IsVoting { get; set; } = false;

        /// <summary>
        /// The chairman key maps to IsPiority; like IsNfc and IsVoting, it stays false when the key
        /// is missing.
        /// </summary>
        [JsonProperty("chairman")]
        public bool IsPiority { get; set; } = false;
    }
}
