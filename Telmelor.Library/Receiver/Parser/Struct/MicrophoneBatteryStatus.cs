/*
 * Mutable record pairing a microphone ID with its battery Level.
 */
namespace Telmelor.Library.Receiver.Parser.Struct
{
    public class MicrophoneBatteryStatus
    {
        public int MicrophoneID { get; set; }
        public ushort Level { get; set; }
    }
}
