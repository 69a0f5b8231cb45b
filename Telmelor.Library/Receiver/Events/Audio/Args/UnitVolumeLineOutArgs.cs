/*
 * Carries the unit line-out volume as an int, set by the internal constructor.
 */
namespace Telmelor.Library.Receiver.Events.Audio.Args
{
    internal class UnitVolumeLineOutArgs
    {
        public int Volume { get; }

        internal UnitVolumeLineOutArgs(int volume)
        {
            Volume = volume;
        }
    }
}
