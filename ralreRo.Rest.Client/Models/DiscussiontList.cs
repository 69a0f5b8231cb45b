/*
 * Wraps the discussion entries under the JSON key list, empty by default.
 */
using Newtonsoft.Json;

namespace ralreRo.Rest.Client.Models
{
    public class DiscussiontList
    {
        [JsonProperty("list")]
        public IEnumerable<DiscustionItem> DiscustionItems { get; set; } = Enumerable.Empty<DiscustionItem>();
    }
}
