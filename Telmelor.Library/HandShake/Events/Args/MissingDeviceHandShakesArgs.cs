/*
 * Empty payload for the MissingDeviceHandShakes event; raising the event is the signal.
 */
namespace Telmelor.Library.HandShake.Events.Args
{
    public class MissingDeviceHandShakesArgs
    {
        public MissingDeviceHandShakesArgs()
        {
        }
    }
}
