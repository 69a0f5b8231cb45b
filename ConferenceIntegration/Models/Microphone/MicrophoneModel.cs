/*
 * Microphone hardware models. Each member's Description attribute holds its catalogue code, and
 * None is tagged NoType. Values are explicit and grouped roughly by tens, with paired variants on
 * adjacent numbers, such as VISDEDT at 10 and VISDECT at 11. Since the numbering has gaps, casting
 * an arbitrary int to this type can give a value that is not a named member.
 */
using System.ComponentModel;

namespace ConferenceIntegration.Models.Microphone
{
    public enum MicrophoneModel
    {
        [Description("NoType")]
        None = 0,
        [Description("VIS-DED-T")]
        VISDEDT = 10,
        [Description("VIS-DEC-T")]
        VISDECT = 11,
        [Description("VIS-DCD-T")]
        VISDCDT = 20,
        [Description("VIS-DCC-T")]
        VISDCCT = 21,
        [Description("VIS-DVC-T")]
        VISDVCT = 30,
        [Description("VIS-DVD-T")]
        VISDVDT = 31,
        [Description("VIS-DID-T")]
        VISDIDT = 40,
        [Description("VIS-DIC-T")]
        VISDICT = 41,
        [Description("VIS-WDD-T")]
        VISWDDT = 50,
        [Description("VIS-WDC-T")]
        VISWDCT = 51,
        [Description("VIS-WVD-T")]
        VISWVDT = 60,
        [Description("VIS-WVC-T")]
        VISWVCT = 61,
        [Description("VIS-WVDIC-T")]
        VISWVDICT = 70,
        [Description("VIS-WVCIC-T")]
        VISWVCICT = 71,
        /// <summary>
        /// The IC variants sit at 75 and 76, between the 70s and the 80s, and later groups jump to
        /// 90, 110 and 120, so the values do not advance in even steps of ten.
        /// </summary>
        [Description("VIS-DVCIC-T")]
        VISDVCICT = 75,
        [Description("VIS-DVDIC-T")]
        VISDVDICT = 76,
        [Description("VIS-MAW")]
        VISMAW = 80,
        [Description("VIS-MAU")]
        VISMAU = 81,
        [Description("VIS-DCD-F")]
        VISDCDF = 90,
        [Description("VIS-DCC-F")]
        VISDCCF = 91,
        [Description("VIS-DVU-FS1")]
        VISDVUFS1 = 110,
        [Description("VIS-FFC-F1")]
        VISFFCF1 = 120,
        [Description("VIS-FFD-F1")]
        VISFFDF1 = 121
    }
}
