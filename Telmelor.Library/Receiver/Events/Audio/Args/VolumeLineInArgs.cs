/*
 * Carries the line-in volume as an int, set by the internal constructor.
 */
namespace Telmelor.Library.Receiver.Events.Audio.Args
{
    internal class VolumeLineInArgs
    {
        public int Volume { get; }

        internal VolumeLineInArgs(int volume)
        {
            Volume = volume;
        }
    }
}
