using Telmelor.Library.Models;

namespace Telmelor.Library.Sender.Parser
{
    /// <summary>
    /// Builds the single mode/speaker byte the central unit expects from a conference mode and a
    /// speaker count.
    /// </summary>
    internal static class SenderParser
    {
        public static byte GetModeSpeaker(ConferenceMode mode, Speakers speaker)
        {
            byte modeSpeaker = 0x00;

            modeSpeaker += (byte)mode;
            // Every count is added as its enum value, which is its wire code.
            modeSpeaker += (byte)speaker;

            return modeSpeaker;
        }

    }
}
