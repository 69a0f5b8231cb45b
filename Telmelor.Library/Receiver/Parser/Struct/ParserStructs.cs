/*
 * Per-microphone wireless enums. SignalStrength runs from 0 to 4, and OnlineStatus adds Unknow
 * (0x0A) and None (0xFF) outside its 0–1 pair.
 */
namespace Telmelor.Library.Receiver.Parser.Struct
{
    public enum SignalStrength
    {
        Excellent = 0x04,
        Good = 0x03,
        Weak = 0x02,
        Bad = 0x01,
        NoSignal = 0x00
    }

    public enum OnlineStatus
    {
        Offline = 0x00,
        Online = 0x01,
        Unknow = 0x0A,
        None = 0xFF,
    }
}
