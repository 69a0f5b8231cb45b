/*
 * Turns a signal frame into readings for 16 consecutive microphones: bytes 6 to 21 hold one raw
 * value each, numbered upward from the start ID that Microphone.GetID derives from bytes 4 and 5.
 * Lower raw values map to more bars. Frames shorter than 22 bytes make Array.Copy throw.
 */
using System;
using System.Collections.Generic;

using Telmelor.Library.Helper;
using Telmelor.Library.Receiver.Parser.Struct;

namespace Telmelor.Library.Receiver.Parser
{
    internal static class SignalStrengthParser
    {
        public static IEnumerable<MicrophoneSignalStrength> Get(byte[] message)
        {
            var signalsStrenght = new byte[16];

            Array.Copy(
                message,
                6,
                signalsStrenght,
                0,
                16
                );

            var startOffset = Microphone.GetID(
                message[4],
                message[5]);

            return GetSignalStrengths(startOffset, signalsStrenght);
        }

        private static IEnumerable<MicrophoneSignalStrength> GetSignalStrengths(int startOffset, byte[] signalsStrenght)
        {

            var items = new List<MicrophoneSignalStrength>();

            var index = startOffset;
            foreach (var item in signalsStrenght)
            {
                // SignalStrength is the bar count cast to the enum, so both properties hold the
                // same number from 0 to 4; e.g. raw 65 gives 1.
                items.Add(new MicrophoneSignalStrength { MicrophoneID = index, SignalBars = GetSignalBars(item), SignalStrength = (SignalStrength)GetSignalBars(item) });
                index++;
            }

            return items;
        }

        /// <summary>
        /// Below 40 gives 4 bars, below 50 gives 3, below 60 gives 2, below 70 gives 1; 70 and
        /// above gives 0.
        /// </summary>
        private static uint GetSignalBars(byte strenght)
        {
            if (strenght < 40)
                return 4;

            if (strenght < 50)
                return 3;

            if (strenght < 60)
                return 2;

            if (strenght < 70)
                return 1;

            return 0;
        }
    }
}
