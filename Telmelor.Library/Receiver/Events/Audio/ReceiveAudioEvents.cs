/*
 * Internal relay for audio values: speaker status, line volumes, Alt and bass levels, equalizer
 * gain and preset, and DSP channel configuration. Each Handler method forwards sender and args
 * unchanged to whoever subscribed to the matching event, and the null-conditional invoke makes the
 * call a no-op when nobody has. The events are public on an internal class, so only code that can
 * see the class can subscribe. Handlers run synchronously on the raising thread in subscription
 * order, and an exception from one skips the later ones and reaches the Handler's caller.
 */
using System;
using Telmelor.Library.Receiver.Events.Audio.Args;

namespace Telmelor.Library.Receiver.Events.Audio
{
    internal class ReceiveAudioEvents
    {
        public event EventHandler<DelegateSpeakersStatusArgs> DelegateSpeakersStatus;
        public event EventHandler<UnitVolumeLineOutArgs> UnitVolumeLineOut;
        public event EventHandler<VolumeLineInArgs> VolumeLineIn;
        public event EventHandler<VolumeLineOutArgs> VolumeLineOut;
        public event EventHandler<AltArgs> Alt;
        public event EventHandler<BassArgs> Bass;
        /// <summary>
        /// Each EqualizerGain raise carries a single frequency and gain, so several bands need
        /// several raises.
        /// </summary>
        public event EventHandler<EqualizerGainArgs> EqualizerGain;
        public event EventHandler<EqualizerVoicePresetArgs> EqualizerVoicePreset;
        public event EventHandler<DspChannelConfigurationArgs> DspChannelConfiguration;

        internal void HandlerDelegateSpeakersStatus(object sender, DelegateSpeakersStatusArgs args)
        {
            DelegateSpeakersStatus?.Invoke(sender, args);
        }

        internal void HandlerUnitVolumeLineOut(object sender, UnitVolumeLineOutArgs args)
        {
            UnitVolumeLineOut?.Invoke(sender, args);
        }

        internal void HandlerVolumeLineIn(object sender, VolumeLineInArgs args)
        {
            VolumeLineIn?.Invoke(sender, args);
        }

        internal void HandlerVolumeLineOut(object sender, VolumeLineOutArgs args)
        {
            VolumeLineOut?.Invoke(sender, args);
        }

        internal void HandlerAlt(object sender, AltArgs args)
        {
            Alt?.Invoke(sender, args);
        }

        internal void HandlerBass(object sender, BassArgs args)
        {
            Bass?.Invoke(sender, args);
        }

        internal void HandlerEqualizerGain(object sender, EqualizerGainArgs args)
        {
            EqualizerGain?.Invoke(sender, args);
        }

        internal void HandlerEqualizerVoicePreset(object sender, EqualizerVoicePresetArgs args)
        {
            EqualizerVoicePreset?.Invoke(sender, args);
        }

        internal void HandlerDspChannelConfiguration(object sender, DspChannelConfigurationArgs args)
        {
            DspChannelConfiguration?.Invoke(sender, args);
        }
    }
}
