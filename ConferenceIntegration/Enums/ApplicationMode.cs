/*
 * Application run modes, each tagged with a command-line style flag in its Description attribute.
 */
using System.ComponentModel;

namespace ConferenceIntegration.Enums
{
    public enum ApplicationMode
    {
        [Description("--production")]
        Production = 0,
        [Description("--debug")]
        Debug = 1
    }
}
