/*
 * Central hub for audio notifications. Outside code subscribes to the public events, and code
 * inside the library raises them by calling the matching internal Handler methods. Each Handler
 * forwards the sender and arguments unchanged, so subscribers see the original sender rather than
 * this hub. The Handler methods have the EventHandler<T> shape, so they can be attached directly
 * to another component's event to relay it.
 */
using System;
using Telmelor.Library.Event.Audio.Args;

namespace Telmelor.Library.Event.Audio
{
    public class DeviceAudioEvents
    {
        public event EventHandler<DelegateSpeakersStatusArgs> DelegateSpeakersStatus;
        public event EventHandler<UnitVolumeLineOutArgs> UnitVolumeLineOut;
        public event EventHandler<VolumeLineInArgs> VolumeLineIn;
        public event EventHandler<VolumeLineOutArgs> VolumeLineOut;
        public event EventHandler<AltArgs> Alt;
        public event EventHandler<BassArgs> Bass;
        public event EventHandler<EqualizerGainArgs> EqualizerGain;
        public event EventHandler<EqualizerVoicePresetArgs> EqualizerVoicePreset;
        public event EventHandler<DspChannelConfigurationArgs> DspChannelConfiguration;

        /// <summary>
        /// The null-conditional reads the delegate once, so with no subscribers the call does
        /// nothing. If a subscriber throws, the exception reaches the caller of this method and
        /// later subscribers in the list are skipped.
        /// </summary>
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
