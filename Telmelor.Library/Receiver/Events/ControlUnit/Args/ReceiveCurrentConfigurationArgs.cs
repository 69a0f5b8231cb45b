/*
 * Empty payload; raising the event that carries it is the signal.
 */
namespace Telmelor.Library.Receiver.Events.ControlUnit.Args
{
    internal class ReceiveCurrentConfigurationArgs
    {
        internal ReceiveCurrentConfigurationArgs()
        {

        }
    }
}
