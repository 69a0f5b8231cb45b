/*
 * URL scheme choices; each Description attribute holds the scheme's text.
 */
using System.ComponentModel;

namespace ConferenceIntegration.Models.Camera
{
    public enum vMixSchema
    {
        [Description("http")]
        Http = 0,
        [Description("https")]
        Https = 1,
    }
}
