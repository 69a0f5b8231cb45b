/*
 * Pairs one equalizer frequency with its gain, so each args object reports a single band; both are
 * fixed at construction.
 */
using Telmelor.Library.Models;

namespace Telmelor.Library.Receiver.Events.Audio.Args
{
    internal class EqualizerGainArgs
    {
        public EqualizerFrequency EqualizerFrequency { get; }

        public int Gain { get; }

        internal EqualizerGainArgs(EqualizerFrequency equalizerFrequency, int gain)
        {
            EqualizerFrequency = equalizerFrequency;
            Gain = gain;
        }
    }
}
