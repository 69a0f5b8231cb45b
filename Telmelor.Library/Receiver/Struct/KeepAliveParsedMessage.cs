/*
 * Holds the fields KeepAliveParser cuts from a keep-alive frame. The default instance returned for
 * short frames leaves all three arrays null.
 */
namespace Telmelor.Library.Receiver.Struct
{
    public struct KeepAliveParsedMessage
    {
        public byte[] Header { get; set; }
        public byte Type { get; set; }
        public byte KeepAliveID { get; set; }
        public byte AdditionalInfo01 { get; set; }
        public byte AdditionalInfo02 { get; set; }
        public byte[] KeepAliveBody { get; set; }
        public byte[] Footer { get; set; }
    }
}
