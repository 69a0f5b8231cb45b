/*
 * Holds the API address and code, both empty strings by default.
 */
namespace ralreRo.Rest.Client.Models
{
    public class ralreRoSettings
    {
        public string ApiAddress { get; set; } = string.Empty;
        public string Code { get; set; } = string.Empty;
    }
}
