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
            // Speaker20 is sent as 0x02 instead of its enum value; every other count is added as
            // its raw enum value.
            if (speaker == Speakers.Speaker20)
                modeSpeaker += 0x02;
            else
                modeSpeaker += (byte)speaker;

            return modeSpeaker;
        }

    }
}
