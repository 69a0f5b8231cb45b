/*
 * Decodes one raw receiver frame into a ParsedMessage by rendering its bytes as hex tokens, so
 * matches[i] is the two-digit text of byte i. A first byte of 0x00 selects a layout shifted one
 * byte later that may carry a card ID; every other first byte uses the Header, Method, State
 * layout. A method-specific switch then builds Message.
 */
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;

using Telmelor.Library.Helpers.Global;
using Telmelor.Library.Models;
using Telmelor.Library.Receiver.Struct;

namespace Telmelor.Library.Receiver.Parser
{
    internal static class ReceiverParser
    {
        public static ParsedMessage Parse(byte[] rawMessage)
        {
            // Five bytes cover indexes 0 to 4 of the shared layout, but the 0x00 layout reads up
            // to byte 5 for keep-alives and byte 9 otherwise.
            if (rawMessage.Count() < 5) return new ParsedMessage();

            var message = new ParsedMessage();


            // Each byte yields one uppercase token, e.g. {0xFE, 0x3A, 0x05} gives "FE 3A 05" and
            // three matches.
            var rx = new Regex("(\\b[0-9A-F]+\\b)");
            var matches = rx.Matches(System.BitConverter.ToString(rawMessage).Replace("-", " "));

            var len = 0;

            // In this layout byte 2 packs a length nibble above a state nibble; for 0x3A, len is 3
            // and State is 0xA. Volume settings keep the whole byte as State (0x11, 0x21, ...).
            if (rawMessage[0] == 0xFE)
            {
                message = new ParsedMessage
                {
                    Header = System.Convert.ToByte(matches[0].Value, 16),
                    Method = (ReceiveMethod)System.Convert.ToInt32(matches[1].Value, 16),
                    State = System.Convert.ToByte(matches[2].Value, 16),
                };

                len = message.State >> 4;
                if (message.Method != ReceiveMethod.VolumeSettings) message.State &= 0xF;
            }

            else if (rawMessage[0] == 0x00)
            {
                // Here byte 1 is the Header and byte 2 the method; State is never assigned and len
                // stays 0.
                message = new ParsedMessage
                {
                    Header = System.Convert.ToByte(matches[1].Value, 16),
                };

                if(message.Header == 0x16)
                {
                    var method = System.Convert.ToInt32(matches[2].Value, 16);

                    // Keep-alive codes are compared in decimal: 18 and 19 are bytes 0x12 and 0x13,
                    // and any other code leaves Method unset.
                    if(method == 18)
                    {
                        message.Method = ReceiveMethod.KeepAliveNull;
                    }
                    else if(method == 19)
                    {
                        message.Method = ReceiveMethod.KeepAliveFull;
                    }

                    message.Message = System.Convert.ToInt32(matches[5].Value, 16);
                }
                else
                {
                    message.Method = (ReceiveMethod)System.Convert.ToInt32(matches[2].Value, 16);
                    message.Message = System.Convert.ToInt32(matches[5].Value, 16);
                    // CardID joins the hex text of bytes 6 to 9, e.g. 0A 1B 2C 3D gives
                    // "0A1B2C3D".
                    message.CardID = matches[6].Value + matches[7].Value + matches[8].Value + matches[9].Value;
                }

                
            }
            else
            {
                message = new ParsedMessage
                {
                    Header = System.Convert.ToByte(matches[0].Value, 16),
                    Method = (ReceiveMethod)System.Convert.ToInt32(matches[1].Value, 16),
                    State = System.Convert.ToByte(matches[2].Value, 16),
                };

                len = message.State >> 4;
                if (message.Method != ReceiveMethod.VolumeSettings) message.State &= 0xF;
            }


            // Only the keep-alive methods, and ReadNfcCard with a State other than 0x02 or 0x03,
            // keep a Message set earlier; every other case overwrites it, including byte 5 from
            // the 0x00 layout.
            switch (message.Method)
            {
                case ReceiveMethod.CentralUnit:
                case ReceiveMethod.RequestOnOff:
                case ReceiveMethod.VoteResult:
                case ReceiveMethod.ContronUnitAction:
                case ReceiveMethod.NfcCardReRead:
                    // Message becomes a 12-bit value with len as one hex digit before byte 3, e.g.
                    // State 0x3A and byte 3 0x05 give "305", which is 773.
                    var hexMessage = len.ToString("X") + matches[3].Value;

                    message.Message = System.Convert.ToInt32(hexMessage, 16);

                    // A decoded value of 3 also writes the raw frame and a dump of the message to
                    // debug output.
                    if(message.Message == 3)
                    {
                        System.Diagnostics.Debug.WriteLine("RawMessage: {0} ", System.BitConverter.ToString(rawMessage).Replace("-", " "));
                        System.Diagnostics.Debug.WriteLine(Dumper.Dump(message));
                    }
                    System.Diagnostics.Debug.WriteLine("hexMessage: {0}, int: {1}", hexMessage, message.Message);

                    break;

                case ReceiveMethod.VolumeSettings:
                case ReceiveMethod.UnitLanguage:
                    // VolumeSettings keeps State unmasked, so 0x04 or 0x05 implies len 0 and the
                    // result equals byte 3; the prefix changes the value only for UnitLanguage.
                    switch (message.State)
                    {
                        case 0x04:
                        case 0x05:
                            var preMessage = len.ToString("X") + matches[3].Value;
                            message.Message = System.Convert.ToInt32(preMessage, 16);
                            break;
                        default:
                            message.Message = System.Convert.ToInt32(matches[3].Value, 16);
                            break;
                    }
                    break;

                case ReceiveMethod.ReadNfcCard:
                    // Only States 0x02 and 0x03 rebuild Message from len and byte 3; other States
                    // leave Message as it was.
                    switch (message.State)
                    {
                        case 0x02:
                        case 0x03:
                            var preMessage = len.ToString("X") + matches[3].Value;
                            message.Message = System.Convert.ToInt32(preMessage, 16);
                            break;
                        default:
                            break;
                    }
                    break;

                case ReceiveMethod.KeepAliveNull:
                case ReceiveMethod.KeepAliveFull:
                    break;

                default:
                    message.Message = System.Convert.ToInt32(matches[3].Value, 16);
                    break;
            }


            // Byte 4 becomes Footer in every layout.
            message.Footer = System.Convert.ToByte(matches[4].Value, 16);


            return message;
        }
    }
}
