/*
 * Empty payload; raising the event that carries it is the signal.
 */
namespace Telmelor.Library.Event.NFC.Args
{
    public class NFCModeEnabledArgs
    {
        public NFCModeEnabledArgs()
        {
        }
    }
}
