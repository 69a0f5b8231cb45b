/*
 * Per-microphone online state; Status starts as OnlineStatus.Unknow until a parser assigns it.
 */
namespace Telmelor.Library.Receiver.Parser.Struct
{
    public class MicrophoneOnlineStatus
    {
        public int MicrophoneID { get; set; }
        public OnlineStatus Status { get; set; } = OnlineStatus.Unknow;
    }
}
