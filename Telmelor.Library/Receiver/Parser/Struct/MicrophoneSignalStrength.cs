/*
 * One microphone's reading; SignalStrengthParser fills SignalBars with 0 to 4 and SignalStrength
 * with that same number.
 */
namespace Telmelor.Library.Receiver.Parser.Struct
{
    public class MicrophoneSignalStrength
    {
        public int MicrophoneID { get; set; }
        public uint SignalBars { get; set; }
        public SignalStrength SignalStrength { get; set; }
    }
}
