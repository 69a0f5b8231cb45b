/*
 * Event-argument classes, each carrying one audio reading or setting per raised event, with every
 * value set through the constructor. Most values have private setters, so a handler cannot change
 * them. UnitVolumeLineOutArgs.Volume and EqualizerVoicePresetArgs.Preset have public setters, so a
 * subscriber that changes one changes what later subscribers see. No value is range-checked.
 */
using Telmelor.Library.Models;

namespace Telmelor.Library.Event.Audio.Args
{
    public class DelegateSpeakersStatusArgs
    {
        public DelegateSpeakersStatusArgs(DelegateSpeakersStatus status)
        {
            Status = status;
        }
        public DelegateSpeakersStatus Status { get; private set; }
    }

    public class UnitVolumeLineOutArgs
    {
        public UnitVolumeLineOutArgs(int volume)
        {
            Volume = volume;
        }

        /// <summary>
        /// Public setter: all subscribers receive this same instance, so a write here is visible to
        /// every handler invoked afterward.
        /// </summary>
        public int Volume { get; set; }
    }

    public class VolumeLineInArgs
    {
        public VolumeLineInArgs(int volume)
        {
            Volume = volume;
        }

        public int Volume { get; private set; }

    }

    public class VolumeLineOutArgs
    {
        public VolumeLineOutArgs(int volume)
        {
            Volume = volume;
        }

        public int Volume { get; private set; }

    }

    public class AltArgs
    {
        public AltArgs(int altLevel)
        {
            AltLevel = altLevel;
        }

        public int AltLevel { get; private set; }

    }

    public class BassArgs
    {
        public BassArgs(int bassLevel)
        {
            BassLevel = bassLevel;
        }

        public int BassLevel { get; private set; }

    }

    public class EqualizerGainArgs
    {
        /// <summary>
        /// One instance holds one band and its gain.
        /// </summary>
        public EqualizerGainArgs(EqualizerFrequency equalizerFrequency, int gain)
        {
            EqualizerFrequency = equalizerFrequency;
            Gain = gain;
        }

        public EqualizerFrequency EqualizerFrequency { get; private set; }
        public int Gain { get; private set; }

    }

    public class EqualizerVoicePresetArgs
    {
        public EqualizerVoicePresetArgs(EqualizerVoicePresets preset)
        {
            Preset = preset;
        }

        public EqualizerVoicePresets Preset { get; set; }
    }  

    public class DspChannelConfigurationArgs
    {
        /// <summary>
        /// Both enums are stored as given and never checked with Enum.IsDefined, so a numeric value
        /// with no named member passes through unchanged.
        /// </summary>
        public DspChannelConfigurationArgs(DspChannel channel, DspChannelConfiguration configuration)
        {
            Channel = channel;
            Configuration = configuration;
        }

        public DspChannel Channel { get; private set; }

        public DspChannelConfiguration Configuration { get; private set; }
    }
}
