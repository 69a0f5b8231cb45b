/*
 * Empty payload; raising the event that carries it is the whole signal.
 */
namespace Telmelor.Library.HandShake.Events.Args
{
    public class HandShakeRequestArgs
    {
        public HandShakeRequestArgs()
        {
        }
    }
}
