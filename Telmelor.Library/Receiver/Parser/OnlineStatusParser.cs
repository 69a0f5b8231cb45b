/*
 * Turns a status frame into per-microphone online states: 16 bytes from offset 6 give 128 bits,
 * one microphone each, numbered upward from a start ID that Microphone.GetID derives from bytes 4
 * and 5. Frames shorter than 22 bytes make Array.Copy throw.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Telmelor.Library.Helper;
using Telmelor.Library.Receiver.Parser.Struct;

namespace Telmelor.Library.Receiver.Parser
{
    internal static class OnlineStatusParser
    {
        public static IEnumerable<MicrophoneOnlineStatus> Get(byte[] message)
        {

            var state = new byte[16];

            Array.Copy(
                message,
                6,
                state,
                0,
                16);

            var startOffset = Microphone.GetID(
                message[4],
                message[5]);

            return GetMicrophoneStatus(startOffset, state);

        }

        private static IEnumerable<MicrophoneOnlineStatus> GetMicrophoneStatus(int startOffset, byte[] byteMicrophoneStatus)
        {
            var index = startOffset;
            // BitArray reads each byte least significant bit first, so 0x05 in the first byte
            // gives start and start+2 the value 1 and start+1 the value 0.
            var collection = new BitArray(byteMicrophoneStatus);
            var items = new List<MicrophoneOnlineStatus>();

            for (int i = 0; i < collection.Length; i++)
            {
                items.Add(new MicrophoneOnlineStatus { MicrophoneID = index, Status = (OnlineStatus)System.Convert.ToInt32(collection[i]) });
                index++;
            }

            return items;
        }
    }
}
