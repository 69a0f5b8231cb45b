/*
 * One discussion entry read from JSON with Polish keys. Every field except IsActive is nullable,
 * so absent keys stay null, while a missing aktywny reads as false.
 */
using Newtonsoft.Json;

namespace ralreRo.Rest.Client.Models
{
    public class DiscustionItem
    {
        [JsonProperty("id")]
        public int? Id { get; set; }

        [JsonProperty("Imie")]
        public string? Name { get; set; }

        [JsonProperty("nazwisko")]
        public string? Surname { get; set; }

        [JsonProperty("typ")]
        public Enums.DiscussionStatus? Type { get; set; }

        [JsonProperty("aktywny")]
        public bool IsActive { get; set; }

        [JsonProperty("mikrofon")]
        public int? MicrophoneId { get; set; }
    }
}
