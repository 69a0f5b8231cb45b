/*
 * Carries an Alt level value, set once by the internal constructor.
 */
namespace Telmelor.Library.Receiver.Events.Audio.Args
{
    internal class AltArgs
    {
        public int AltLevel { get; }

        internal AltArgs(int altLevel)
        {
            AltLevel = altLevel;
        }
    }
}
