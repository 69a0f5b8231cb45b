/*
 * Keeps MainModel.ControlUnitInfo in step with the Telmelor unit's audio settings. The constructor
 * subscribes to the device's audio events and its ready event, so mirroring starts as soon as the
 * service is constructed. Init only writes a trace entry. Each audio handler copies the reported
 * value into the matching model field and enables that control. The equalizer handlers enable the
 * band controls only under the Custom voice preset. When the device reports ready, the service
 * pushes the unit line-out volume and the delegate-speaker state. These come either from a forced
 * configuration switch or from the saved unit settings, and the model is updated alongside each
 * command.
 */
using ConferenceIntegration.Services.Interfaces;
using Telmelor.Library.Interfaces;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Configuration;
using ConferenceIntegration.Models.Setting;
using ConferenceIntegration.Models.Global;
using Telmelor.Library.Event.Audio.Args;
using Telmelor.Library.Models;
using Telmelor.Library.Event.Device.Args;

namespace ConferenceIntegration.Services
{
    internal class AudioService : IAudioService
    {
        private readonly ILogger<AudioService> _logger;
        private readonly ITelmelorDevice _telmelor;
        private readonly IConfiguration _configuration;

        private readonly MainModel _mainModel;
        private readonly AppSetting _appSettings;

        public AudioService(ILogger<AudioService> logger, ITelmelorDevice telmelor, MainModel mainModel, AppSetting appSettings, IConfiguration configuration)
        {
            _logger = logger;
            _telmelor = telmelor;

            _mainModel = mainModel;
            _appSettings = appSettings;

            _configuration = configuration;

            // These subscriptions live in the constructor, so device events update the model
            // whether or not Init is ever called.
            _telmelor.Events.Audio.Alt += Audio_Alt;
            _telmelor.Events.Audio.Bass += Audio_Bass;
            _telmelor.Events.Audio.DelegateSpeakersStatus += Audio_DelegateSpeakersStatus;
            _telmelor.Events.Audio.DspChannelConfiguration += Audio_DspChannelConfiguration;
            _telmelor.Events.Audio.EqualizerGain += Audio_EqualizerGain;
            _telmelor.Events.Audio.EqualizerVoicePreset += Audio_EqualizerVoicePreset;
            _telmelor.Events.Audio.UnitVolumeLineOut += Audio_UnitVolumeLineOut;
            _telmelor.Events.Audio.VolumeLineIn += Audio_VolumeLineIn;
            _telmelor.Events.Audio.VolumeLineOut += Audio_VolumeLineOut;

            _telmelor.Events.Device.DeviceReady += Device_DeviceReady;

            // These two controls are enabled before any device event arrives. Their handlers later
            // set them to true again.
            _mainModel.ControlUnitInfo.DelegateSpeakerButtonIsEnable = true;
            _mainModel.ControlUnitInfo.Equalizer.CurrentVoicePresetIsEnable = true;
        }

        /// <summary>
        /// Runs on each DeviceReady event and waits a fixed 1250 ms before sending commands.
        /// Because the handler is async void, the event source does not wait for it to finish.
        /// </summary>
        private async void Device_DeviceReady(object? sender, DeviceReadyArgs e)
        {
            await Task.Delay(1250);
            // GetValue<bool> yields false when the key is missing, so the saved-settings branch is
            // the default.
            var forceInternalSpeaker = _configuration.GetValue<bool>("Integration:ForceDisableInternalSpeaker");

            if (forceInternalSpeaker)
            {
                // The forced path ignores saved settings: it sends -41 as the unit line-out volume
                // and turns the delegate speakers off. It writes the same values into the model
                // directly instead of waiting for the device to report them back.
                _telmelor.SetUnitVolumeLineOut(-41);
                _mainModel.ControlUnitInfo.UnitVolumeLineOut.Volume = -41;
                _mainModel.ControlUnitInfo.UnitVolumeLineOut.IsEnable = true;
                _telmelor.TurnOffDelegatSpeakers();
                _mainModel.ControlUnitInfo.DelegateSpeakersStatus = DelegateSpeakersStatus.Off;
                _mainModel.ControlUnitInfo.DelegateSpeakerButtonIsEnable = true;
            }
            else
            {
                // The saved volume is sent to the device and copied into the model in the same
                // step, so the UI shows it before any UnitVolumeLineOut event confirms it.
                _telmelor.SetUnitVolumeLineOut(_appSettings.UnitSetting.UnitVolumeLineOut);
                _mainModel.ControlUnitInfo.UnitVolumeLineOut.Volume = _appSettings.UnitSetting.UnitVolumeLineOut;
                _mainModel.ControlUnitInfo.UnitVolumeLineOut.IsEnable = true;
                // Any saved value other than Off turns the delegate speakers on.
                if (_appSettings.UnitSetting.DelegateSpeakersStatus == DelegateSpeakersStatus.Off)
                {
                    _telmelor.TurnOffDelegatSpeakers();
                    _mainModel.ControlUnitInfo.DelegateSpeakersStatus = DelegateSpeakersStatus.Off;
                }
                else
                {
                    _telmelor.TurnOnDelegateSpeakers();
                    _mainModel.ControlUnitInfo.DelegateSpeakersStatus = DelegateSpeakersStatus.On;
                }
                _mainModel.ControlUnitInfo.DelegateSpeakerButtonIsEnable = true;
            }
        }

        /// <summary>
        /// This handler and the similar ones below (bass, alt, line-out, unit line-out) overwrite
        /// the model value with the device's report and mark the control enabled.
        /// </summary>
        private void Audio_VolumeLineIn(object? sender, VolumeLineInArgs e)
        {
            _mainModel.ControlUnitInfo.VolumeLineIn.Volume = e.Volume;
            _mainModel.ControlUnitInfo.VolumeLineIn.IsEnable = true;
        }

        /// <summary>
        /// Stores the preset as its integer value, which the gain handler later compares against
        /// Custom. Custom enables all seven band controls and any other preset disables them. For
        /// example, a switch from Custom to another preset greys out every band but keeps its last
        /// gain.
        /// </summary>
        private void Audio_EqualizerVoicePreset(object? sender, EqualizerVoicePresetArgs e)
        {
            _mainModel.ControlUnitInfo.Equalizer.CurrentVoicePresetIsEnable = true;
            _mainModel.ControlUnitInfo.Equalizer.CurrentVoicePreset = (int)e.Preset;
            if (e.Preset == EqualizerVoicePresets.Custom)
            {
                _mainModel.ControlUnitInfo.Equalizer._100Hz.IsEnable = true;
                _mainModel.ControlUnitInfo.Equalizer._215Hz.IsEnable = true;
                _mainModel.ControlUnitInfo.Equalizer._400Hz.IsEnable = true;
                _mainModel.ControlUnitInfo.Equalizer._1000Hz.IsEnable = true;
                _mainModel.ControlUnitInfo.Equalizer._2200Hz.IsEnable = true;
                _mainModel.ControlUnitInfo.Equalizer._5000Hz.IsEnable = true;
                _mainModel.ControlUnitInfo.Equalizer._11500Hz.IsEnable = true;
            }
            else
            {
                _mainModel.ControlUnitInfo.Equalizer._100Hz.IsEnable = false;
                _mainModel.ControlUnitInfo.Equalizer._215Hz.IsEnable = false;
                _mainModel.ControlUnitInfo.Equalizer._400Hz.IsEnable = false;
                _mainModel.ControlUnitInfo.Equalizer._1000Hz.IsEnable = false;
                _mainModel.ControlUnitInfo.Equalizer._2200Hz.IsEnable = false;
                _mainModel.ControlUnitInfo.Equalizer._5000Hz.IsEnable = false;
                _mainModel.ControlUnitInfo.Equalizer._11500Hz.IsEnable = false;
            }
        }

        private void Audio_EqualizerGain(object? sender, EqualizerGainArgs e)
        {
            // Any exception from the model setters is logged here and not passed back to the
            // device's event source.
            try
            {
                // Gain for a frequency outside the seven known bands is dropped without notice.
                // A received gain leaves its band enabled only under the Custom preset, as the
                // preset handler does.
                bool isCustom = _mainModel.ControlUnitInfo.Equalizer.CurrentVoicePreset == (int)EqualizerVoicePresets.Custom;
                switch (e.EqualizerFrequency)
                {
                    case EqualizerFrequency.EQ100Hz:
                        _mainModel.ControlUnitInfo.Equalizer._100Hz.Volume = e.Gain;
                        _mainModel.ControlUnitInfo.Equalizer._100Hz.IsEnable = isCustom;
                        break;
                    case EqualizerFrequency.EQ215Hz:
                        _mainModel.ControlUnitInfo.Equalizer._215Hz.Volume = e.Gain;
                        _mainModel.ControlUnitInfo.Equalizer._215Hz.IsEnable = isCustom;
                        break;
                    case EqualizerFrequency.EQ400Hz:
                        _mainModel.ControlUnitInfo.Equalizer._400Hz.Volume = e.Gain;
                        _mainModel.ControlUnitInfo.Equalizer._400Hz.IsEnable = isCustom;
                        break;
                    case EqualizerFrequency.EQ1000Hz:
                        _mainModel.ControlUnitInfo.Equalizer._1000Hz.Volume = e.Gain;
                        _mainModel.ControlUnitInfo.Equalizer._1000Hz.IsEnable = isCustom;
                        break;
                    case EqualizerFrequency.EQ2200Hz:
                        _mainModel.ControlUnitInfo.Equalizer._2200Hz.Volume = e.Gain;
                        _mainModel.ControlUnitInfo.Equalizer._2200Hz.IsEnable = isCustom;
                        break;
                    case EqualizerFrequency.EQ5000Hz:
                        _mainModel.ControlUnitInfo.Equalizer._5000Hz.Volume = e.Gain;
                        _mainModel.ControlUnitInfo.Equalizer._5000Hz.IsEnable = isCustom;
                        break;
                    case EqualizerFrequency.EQ11500Hz:
                        _mainModel.ControlUnitInfo.Equalizer._11500Hz.Volume = e.Gain;
                        _mainModel.ControlUnitInfo.Equalizer._11500Hz.IsEnable = isCustom;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ee)
            {
                _logger.LogError(ee, "Audio_EqualizerGain");
            }
        }

        /// <summary>
        /// The device-reported status replaces whatever DeviceReady set earlier, so the model
        /// follows the hardware after start-up.
        /// </summary>
        private void Audio_DelegateSpeakersStatus(object? sender, DelegateSpeakersStatusArgs e)
        {
            _mainModel.ControlUnitInfo.DelegateSpeakersStatus = e.Status;
            _mainModel.ControlUnitInfo.DelegateSpeakerButtonIsEnable = true;
        }

        private void Audio_Bass(object? sender, BassArgs e)
        {
            _mainModel.ControlUnitInfo.Bass.Volume = e.BassLevel;
            _mainModel.ControlUnitInfo.Bass.IsEnable = true;
        }

        private void Audio_VolumeLineOut(object? sender, VolumeLineOutArgs e)
        {
            _mainModel.ControlUnitInfo.VolumeLineOut.Volume = e.Volume;
            _mainModel.ControlUnitInfo.VolumeLineOut.IsEnable = true;
        }

        private void Audio_UnitVolumeLineOut(object? sender, UnitVolumeLineOutArgs e)
        {
            _mainModel.ControlUnitInfo.UnitVolumeLineOut.Volume = e.Volume;
            _mainModel.ControlUnitInfo.UnitVolumeLineOut.IsEnable = true;
        }

        private void Audio_Alt(object? sender, AltArgs e)
        {
            _mainModel.ControlUnitInfo.Alt.Volume = e.AltLevel;
            _mainModel.ControlUnitInfo.Alt.IsEnable = true;
        }

        private void Audio_DspChannelConfiguration(object? sender, DspChannelConfigurationArgs e)
        {
            // Only the two DSP channels are mirrored; events for any other channel
            // or configuration value change nothing.
            switch (e.Channel)
            {
                case DspChannel.Channel1:
                    // Each configuration value sets one of three feature flags (AGC, ANC, AFC) on
                    // this channel and leaves the other two unchanged. For example, ANC_ON on
                    // Channel2 sets only DspChannel2.ANC.IsActive to true. Values not listed here
                    // change nothing.
                    switch (e.Configuration)
                    {
                        case DspChannelConfiguration.AGC_OFF:
                            _mainModel.ControlUnitInfo.DspChannel1.AGC.IsActive = false;
                            break;
                        case DspChannelConfiguration.AGC_ON:
                            _mainModel.ControlUnitInfo.DspChannel1.AGC.IsActive = true;
                            break;
                        case DspChannelConfiguration.ANC_OFF:
                            _mainModel.ControlUnitInfo.DspChannel1.ANC.IsActive = false;
                            break;
                        case DspChannelConfiguration.ANC_ON:
                            _mainModel.ControlUnitInfo.DspChannel1.ANC.IsActive = true;
                            break;
                        case DspChannelConfiguration.AFC_OFF:
                            _mainModel.ControlUnitInfo.DspChannel1.AFC.IsActive = false;
                            break;
                        case DspChannelConfiguration.AFC_ON:
                            _mainModel.ControlUnitInfo.DspChannel1.AFC.IsActive = true;
                            break;
                    }
                    break;
                case DspChannel.Channel2:
                    switch (e.Configuration)
                    {
                        case DspChannelConfiguration.AGC_OFF:
                            _mainModel.ControlUnitInfo.DspChannel2.AGC.IsActive = false;
                            break;
                        case DspChannelConfiguration.AGC_ON:
                            _mainModel.ControlUnitInfo.DspChannel2.AGC.IsActive = true;
                            break;
                        case DspChannelConfiguration.ANC_OFF:
                            _mainModel.ControlUnitInfo.DspChannel2.ANC.IsActive = false;
                            break;
                        case DspChannelConfiguration.ANC_ON:
                            _mainModel.ControlUnitInfo.DspChannel2.ANC.IsActive = true;
                            break;
                        case DspChannelConfiguration.AFC_OFF:
                            _mainModel.ControlUnitInfo.DspChannel2.AFC.IsActive = false;
                            break;
                        case DspChannelConfiguration.AFC_ON:
                            _mainModel.ControlUnitInfo.DspChannel2.AFC.IsActive = true;
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Does no setup: the event subscriptions already happened in the constructor, so this only
        /// records that the service is initialised.
        /// </summary>
        public void Init()
        {
            _logger.LogTrace("{ServiceName} zainicjalizowane", GetType().Name);
        }
    }
}
