/*
 * Pairs a microphone ID with an NFC string for a login request, both set by the constructor.
 */
namespace Telmelor.Library.Event.NFC.Args
{
    public class RequestNFCLoginArgs
    {
        public RequestNFCLoginArgs(int Microphone, string NFC)
        {
            this.Microphone = Microphone;
            this.NFC = NFC;
        }

        public int Microphone { get; private set; }
        public string NFC { get; private set; }
    }
}
