/*
 * Conference system types; TELMELOR is the only member, and its Description holds the display
 * name.
 */
using System.ComponentModel;

namespace ConferenceIntegration.Models.Common
{
    public enum ConferenceSystemType
    {
        [Description("Telmelor")]
        TELMELOR = 0
    }
}
