/*
 * Carries a bass level value, set once by the internal constructor.
 */
namespace Telmelor.Library.Receiver.Events.Audio.Args
{
    internal class BassArgs
    {
        public int BassLevel { get; }

        internal BassArgs(int bassLevel)
        {
            BassLevel = bassLevel;
        }
    }
}
