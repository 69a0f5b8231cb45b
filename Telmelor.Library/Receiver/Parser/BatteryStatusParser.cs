/*
 * Turns a battery-status message into one level per microphone. Get takes 16 status bytes from
 * offset 6, and GetBatteryStatus gives them consecutive IDs starting from
 * Microphone.GetID(message[4], message[5]). CalculateLevel maps each raw byte to a percentage from
 * 0 to 100.
 */
using System;
using System.Collections.Generic;
using Telmelor.Library.Helper;
using Telmelor.Library.Receiver.Parser.Struct;

namespace Telmelor.Library.Receiver.Parser
{
    internal static class BatteryStatusParser
    {
        public static IEnumerable<MicrophoneBatteryStatus> Get(byte[] message)
        {
            var temp = new byte[16];
            // The message must be at least 22 bytes long, or Array.Copy throws.
            Array.Copy(message, 6, temp, 0, 16);

            return GetBatteryStatus(Microphone.GetID(message[4], message[5]), temp);
        }

        private static IEnumerable<MicrophoneBatteryStatus> GetBatteryStatus(int startOffset, byte[] byteBatteryStatus)
        {
            var result = new List<MicrophoneBatteryStatus>();

            var id = startOffset;
            foreach (var item in byteBatteryStatus)
            {
                result.Add(new MicrophoneBatteryStatus { MicrophoneID = id, Level = CalculateLevel(item) });
                // A starting ID of 17 yields IDs 17 to 32.
                id++;
            }

            return result;
        }

        private static ushort CalculateLevel(byte hexLevel)
        {
            try
            {
                if (hexLevel == 0)
                    return 0;

                // Byte 200 gives (1600 - 1100) / 691 * 100 = 72.36, rounded up to 73. Byte 136
                // gives -1, whose ushort conversion throws, so the catch returns 0. Byte 224 and
                // above exceed 100 and are capped.
                ushort level = (ushort)Math.Ceiling((((decimal)hexLevel * 8) - 1100) / 691m * 100m);

                if (level > 100)
                {
                    level = 100;
                }

                return level;

            }
            catch (Exception)
            {

            }

            return 0;
        }
    }
}
