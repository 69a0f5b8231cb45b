/*
 * Carries the line-out volume as an int, set by the internal constructor.
 */
namespace Telmelor.Library.Receiver.Events.Audio.Args
{
    internal class VolumeLineOutArgs
    {
        public int Volume { get; }

        internal VolumeLineOutArgs(int volume)
        {
            Volume = volume;
        }
    }
}
