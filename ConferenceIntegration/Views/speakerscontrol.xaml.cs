/*
 * Code-behind for a WPF user control that adjusts a connected control unit's audio: delegate
 * speakers on and off, line-in and line-out levels, alt and bass, a seven-band equalizer with
 * voice presets, and AGC, ANC and AFC switches on two DSP channels. Its DataContext is the shared
 * MainModel, and every handler reads or writes MainModel.ControlUnitInfo, which holds the
 * connection flag, per-control enable flags and the last values sent. Every handler except saving
 * returns at once when IsConnected is false, then forwards the request to the ITelmelorDevice.
 * Slider handlers follow one order: disable the model entry, send the rounded slider value, store
 * it as Volume, then re-enable it. Saving copies the stored model values into a UnitSetting,
 * passes it to ISettingService and shows a translated confirmation.
 */
using ConferenceIntegration.Models.Global;
using ConferenceIntegration.Models.Setting;
using ConferenceIntegration.Services.Interfaces;
using Microsoft.Extensions.Logging;
using System;
using System.Windows;
using System.Windows.Controls;
using Telmelor.Library.Interfaces;
using Telmelor.Library.Models;

namespace ConferenceIntegration.Views
{
    public partial class SpeakersControl : UserControl
    {
        private readonly ILogger<SpeakersControl> _logger;
        private readonly AppSetting _appSetting;
        /// <summary>
        /// Serves as both the binding source and the store of connection state, enable flags and
        /// last-sent values that every handler reads.
        /// </summary>
        private readonly MainModel _mainModel;
        /// <summary>
        /// Device interface that receives each change; its methods are called directly on the UI
        /// thread from inside the event handlers.
        /// </summary>
        private readonly ITelmelorDevice _telmelor;
        /// <summary>
        /// Used only by the save handler to persist the collected UnitSetting.
        /// </summary>
        private readonly ISettingService _settingService;
        /// <summary>
        /// Supplies the translated title and body of the save confirmation.
        /// </summary>
        private readonly ILanguageSwitcher _languageSwitcher;


        public SpeakersControl(ILogger<SpeakersControl> logger,
            AppSetting appSetting, MainModel mainModel, ITelmelorDevice telmelor,
            ISettingService settingService, ILanguageSwitcher languageSwitcher)
        {
            _logger = logger;
            _appSetting = appSetting;
            _mainModel = mainModel;
            _telmelor = telmelor;
            _settingService = settingService;
            _languageSwitcher = languageSwitcher;

            // The DataContext is set before InitializeComponent, so bindings declared in the XAML
            // resolve against mainModel as soon as they are created.
            DataContext = mainModel;
            InitializeComponent();
        }

        /// <summary>
        /// Disables the speaker button in the model before sending the off command. This handler
        /// never sets DelegateSpeakerButtonIsEnable back to true, so the button stays disabled
        /// after the call returns.
        /// </summary>
        private void OffSpeakers_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (!_mainModel.ControlUnitInfo.IsConnected) return;
            _mainModel.ControlUnitInfo.DelegateSpeakerButtonIsEnable = false;
            _telmelor.TurnOffDelegatSpeakers();
        }

        /// <summary>
        /// Mirror of the off handler: the button is disabled, the on command is sent, and this
        /// handler does not re-enable the button.
        /// </summary>
        private void OnSpeakers_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (!_mainModel.ControlUnitInfo.IsConnected) return;
            _mainModel.ControlUnitInfo.DelegateSpeakerButtonIsEnable = false;
            _telmelor.TurnOnDelegateSpeakers();
        }

        /// <summary>
        /// Runs on PreviewMouseUp, so the level is sent once when the slider is released rather
        /// than on every change during a drag. The model entry is disabled while the device call
        /// runs.
        /// </summary>
        private void unitVolumeLineOut_PreviewMouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (!_mainModel.ControlUnitInfo.IsConnected) return;
            _mainModel.ControlUnitInfo.UnitVolumeLineOut.IsEnable = false;
            // Convert.ToInt32 on the slider's double value rounds to the nearest even integer on
            // ties: 4.5 becomes 4 and 5.5 becomes 6. The same conversion is repeated on the next
            // line, so the stored value matches the one that was sent.
            _telmelor.SetUnitVolumeLineOut(Convert.ToInt32(unitVolumeLineOut.Value));
            // Volume is stored only after the device call returns. If SetUnitVolumeLineOut throws,
            // Volume keeps its old value and IsEnable stays false.
            _mainModel.ControlUnitInfo.UnitVolumeLineOut.Volume = Convert.ToInt32(unitVolumeLineOut.Value);
            _mainModel.ControlUnitInfo.UnitVolumeLineOut.IsEnable = true;
        }

        /// <summary>
        /// Same release, disable, send, store and re-enable sequence, applied to the line-out
        /// level.
        /// </summary>
        private void volumeLineOut_PreviewMouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (!_mainModel.ControlUnitInfo.IsConnected) return;
            _mainModel.ControlUnitInfo.VolumeLineOut.IsEnable = false;
            _telmelor.SetVolumeLineOut(Convert.ToInt32(volumeLineOut.Value));
            _mainModel.ControlUnitInfo.VolumeLineOut.Volume = Convert.ToInt32(volumeLineOut.Value);
            _mainModel.ControlUnitInfo.VolumeLineOut.IsEnable = true;
        }

        /// <summary>
        /// Same sequence for the line-in level, sent through SetVolumeLineIn.
        /// </summary>
        private void volumeLineIn_PreviewMouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (!_mainModel.ControlUnitInfo.IsConnected) return;
            _mainModel.ControlUnitInfo.VolumeLineIn.IsEnable = false;
            _telmelor.SetVolumeLineIn(Convert.ToInt32(volumeLineIn.Value));
            _mainModel.ControlUnitInfo.VolumeLineIn.Volume = Convert.ToInt32(volumeLineIn.Value);
            _mainModel.ControlUnitInfo.VolumeLineIn.IsEnable = true;
        }

        /// <summary>
        /// Same sequence for the alt level. The stored Volume is what the save handler later writes
        /// as AltLevel.
        /// </summary>
        private void alt_PreviewMouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (!_mainModel.ControlUnitInfo.IsConnected) return;
            _mainModel.ControlUnitInfo.Alt.IsEnable = false;
            _telmelor.SetAlt(Convert.ToInt32(alt.Value));
            _mainModel.ControlUnitInfo.Alt.Volume = Convert.ToInt32(alt.Value);
            _mainModel.ControlUnitInfo.Alt.IsEnable = true;
        }

        /// <summary>
        /// Same sequence for bass. The stored Volume becomes BassLevel when the settings are saved.
        /// </summary>
        private void bass_PreviewMouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (!_mainModel.ControlUnitInfo.IsConnected) return;
            _mainModel.ControlUnitInfo.Bass.IsEnable = false;
            _telmelor.SetBass(Convert.ToInt32(bass.Value));
            _mainModel.ControlUnitInfo.Bass.Volume = Convert.ToInt32(bass.Value);
            _mainModel.ControlUnitInfo.Bass.IsEnable = true;
        }

        /// <summary>
        /// Band handler: after the connection and preset guards it follows the slider sequence, and
        /// the EqualizerFrequency argument selects which band receives the gain. The other six band
        /// handlers differ only in that band and the slider they read.
        /// </summary>
        private void _eq100Hz_PreviewMouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (!_mainModel.ControlUnitInfo.IsConnected) return;
            // Band gains are sent only while the Custom preset is selected. Under any other preset,
            // releasing a band slider does nothing and the model keeps its previous value.
            if (_mainModel.ControlUnitInfo.Equalizer.CurrentVoicePreset != (int)EqualizerVoicePresets.Custom) return;
            _mainModel.ControlUnitInfo.Equalizer._100Hz.IsEnable = false;
            // The slider value is rounded the same way as the volume sliders, so a slider at 2.5
            // sends a gain of 2.
            _telmelor.SetEqualizerGain(EqualizerFrequency.EQ100Hz, Convert.ToInt32(_eq100Hz.Value));
            _mainModel.ControlUnitInfo.Equalizer._100Hz.Volume = Convert.ToInt32(_eq100Hz.Value);
            _mainModel.ControlUnitInfo.Equalizer._100Hz.IsEnable = true;
        }

        /// <summary>
        /// 215 Hz band, guarded by the Custom preset like every band handler.
        /// </summary>
        private void _eq215Hz_PreviewMouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (!_mainModel.ControlUnitInfo.IsConnected) return;
            if (_mainModel.ControlUnitInfo.Equalizer.CurrentVoicePreset != (int)EqualizerVoicePresets.Custom) return;
            _mainModel.ControlUnitInfo.Equalizer._215Hz.IsEnable = false;
            _telmelor.SetEqualizerGain(EqualizerFrequency.EQ215Hz, Convert.ToInt32(_eq215Hz.Value));
            _mainModel.ControlUnitInfo.Equalizer._215Hz.Volume = Convert.ToInt32(_eq215Hz.Value);
            _mainModel.ControlUnitInfo.Equalizer._215Hz.IsEnable = true;
        }

        /// <summary>
        /// 400 Hz band, same guards and order.
        /// </summary>
        private void _eq400Hz_PreviewMouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (!_mainModel.ControlUnitInfo.IsConnected) return;
            if (_mainModel.ControlUnitInfo.Equalizer.CurrentVoicePreset != (int)EqualizerVoicePresets.Custom) return;
            _mainModel.ControlUnitInfo.Equalizer._400Hz.IsEnable = false;
            _telmelor.SetEqualizerGain(EqualizerFrequency.EQ400Hz, Convert.ToInt32(_eq400Hz.Value));
            _mainModel.ControlUnitInfo.Equalizer._400Hz.Volume = Convert.ToInt32(_eq400Hz.Value);
            _mainModel.ControlUnitInfo.Equalizer._400Hz.IsEnable = true;
        }

        /// <summary>
        /// 1000 Hz band, same guards and order.
        /// </summary>
        private void _eq1000Hz_PreviewMouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (!_mainModel.ControlUnitInfo.IsConnected) return;
            if (_mainModel.ControlUnitInfo.Equalizer.CurrentVoicePreset != (int)EqualizerVoicePresets.Custom) return;
            _mainModel.ControlUnitInfo.Equalizer._1000Hz.IsEnable = false;
            _telmelor.SetEqualizerGain(EqualizerFrequency.EQ1000Hz, Convert.ToInt32(_eq1000Hz.Value));
            _mainModel.ControlUnitInfo.Equalizer._1000Hz.Volume = Convert.ToInt32(_eq1000Hz.Value);
            _mainModel.ControlUnitInfo.Equalizer._1000Hz.IsEnable = true;
        }

        /// <summary>
        /// 2200 Hz band, same guards and order.
        /// </summary>
        private void _eq2200Hz_PreviewMouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (!_mainModel.ControlUnitInfo.IsConnected) return;
            if (_mainModel.ControlUnitInfo.Equalizer.CurrentVoicePreset != (int)EqualizerVoicePresets.Custom) return;
            _mainModel.ControlUnitInfo.Equalizer._2200Hz.IsEnable = false;
            _telmelor.SetEqualizerGain(EqualizerFrequency.EQ2200Hz, Convert.ToInt32(_eq2200Hz.Value));
            _mainModel.ControlUnitInfo.Equalizer._2200Hz.Volume = Convert.ToInt32(_eq2200Hz.Value);
            _mainModel.ControlUnitInfo.Equalizer._2200Hz.IsEnable = true;
        }

        /// <summary>
        /// 5000 Hz band, same guards and order.
        /// </summary>
        private void _eq5000Hz_PreviewMouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (!_mainModel.ControlUnitInfo.IsConnected) return;
            if (_mainModel.ControlUnitInfo.Equalizer.CurrentVoicePreset != (int)EqualizerVoicePresets.Custom) return;
            _mainModel.ControlUnitInfo.Equalizer._5000Hz.IsEnable = false;
            _telmelor.SetEqualizerGain(EqualizerFrequency.EQ5000Hz, Convert.ToInt32(_eq5000Hz.Value));
            _mainModel.ControlUnitInfo.Equalizer._5000Hz.Volume = Convert.ToInt32(_eq5000Hz.Value);
            _mainModel.ControlUnitInfo.Equalizer._5000Hz.IsEnable = true;
        }

        /// <summary>
        /// 11500 Hz band, the last of the seven, same guards and order.
        /// </summary>
        private void _eq11500Hz_PreviewMouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (!_mainModel.ControlUnitInfo.IsConnected) return;
            if (_mainModel.ControlUnitInfo.Equalizer.CurrentVoicePreset != (int)EqualizerVoicePresets.Custom) return;
            _mainModel.ControlUnitInfo.Equalizer._11500Hz.IsEnable = false;
            _telmelor.SetEqualizerGain(EqualizerFrequency.EQ11500Hz, Convert.ToInt32(_eq11500Hz.Value));
            _mainModel.ControlUnitInfo.Equalizer._11500Hz.Volume = Convert.ToInt32(_eq11500Hz.Value);
            _mainModel.ControlUnitInfo.Equalizer._11500Hz.IsEnable = true;
        }

        /// <summary>
        /// Reads the selected preset from the model rather than from the event arguments, so it
        /// depends on the ComboBox binding having already written CurrentVoicePreset. When
        /// disconnected it returns before touching any enable flag, and the band controls keep
        /// their previous state.
        /// </summary>
        private void eqVoiceSelect_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!_mainModel.ControlUnitInfo.IsConnected)
            {
                return;
            }
            // The preset selector stays disabled from this point until the preset has been sent.
            // If SetEquailizerPreset throws, it remains disabled.
            _mainModel.ControlUnitInfo.Equalizer.CurrentVoicePresetIsEnable = false;

            // The seven band controls are editable only under the Custom preset. This matches the
            // guard in each band handler.
            if (_mainModel.ControlUnitInfo.Equalizer.CurrentVoicePreset == (int)EqualizerVoicePresets.Custom)
            {
                // Example: choosing Custom enables all seven bands before the preset is sent, and
                // choosing any other preset disables all seven.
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
            // The stored int is cast straight to EqualizerVoicePresets, so the values bound to the
            // selector must match that enum's numeric values.
            _telmelor.SetEquailizerPreset((EqualizerVoicePresets)_mainModel.ControlUnitInfo.Equalizer.CurrentVoicePreset);
            _mainModel.ControlUnitInfo.Equalizer.CurrentVoicePresetIsEnable = true;
        }

        /// <summary>
        /// Sends AGC_ON when the model's AGC flag is true and AGC_OFF otherwise. It reads the model
        /// flag, not the clicked control, so it relies on the flag already holding the new state.
        /// No enable flag is changed here.
        /// </summary>
        private void dspChannel1AGC_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (!_mainModel.ControlUnitInfo.IsConnected) return;
            if (_mainModel.ControlUnitInfo.DspChannel1.AGC.IsActive)
                _telmelor.SetDspCofigration(DspChannel.Channel1, DspChannelConfiguration.AGC_ON);
            else
                _telmelor.SetDspCofigration(DspChannel.Channel1, DspChannelConfiguration.AGC_OFF);
        }

        /// <summary>
        /// Same pattern for ANC on channel 1.
        /// </summary>
        private void dspChannel1ANC_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (!_mainModel.ControlUnitInfo.IsConnected) return;
            if (_mainModel.ControlUnitInfo.DspChannel1.ANC.IsActive)
                _telmelor.SetDspCofigration(DspChannel.Channel1, DspChannelConfiguration.ANC_ON);
            else
                _telmelor.SetDspCofigration(DspChannel.Channel1, DspChannelConfiguration.ANC_OFF);
        }

        /// <summary>
        /// Same pattern for AFC on channel 1.
        /// </summary>
        private void dspChannel1AFC_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (!_mainModel.ControlUnitInfo.IsConnected) return;
            if (_mainModel.ControlUnitInfo.DspChannel1.AFC.IsActive)
                _telmelor.SetDspCofigration(DspChannel.Channel1, DspChannelConfiguration.AFC_ON);
            else
                _telmelor.SetDspCofigration(DspChannel.Channel1, DspChannelConfiguration.AFC_OFF);
        }

        /// <summary>
        /// Channel 2 counterpart of the AGC handler. Only the DspChannel argument differs.
        /// </summary>
        private void dspChannel2AGC_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (!_mainModel.ControlUnitInfo.IsConnected) return;
            if (_mainModel.ControlUnitInfo.DspChannel2.AGC.IsActive)
                _telmelor.SetDspCofigration(DspChannel.Channel2, DspChannelConfiguration.AGC_ON);
            else
                _telmelor.SetDspCofigration(DspChannel.Channel2, DspChannelConfiguration.AGC_OFF);
        }

        /// <summary>
        /// Channel 2 ANC, same pattern.
        /// </summary>
        private void dspChannel2ANC_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (!_mainModel.ControlUnitInfo.IsConnected) return;
            if (_mainModel.ControlUnitInfo.DspChannel2.ANC.IsActive)
                _telmelor.SetDspCofigration(DspChannel.Channel2, DspChannelConfiguration.ANC_ON);
            else
                _telmelor.SetDspCofigration(DspChannel.Channel2, DspChannelConfiguration.ANC_OFF);
        }

        /// <summary>
        /// Channel 2 AFC, same pattern.
        /// </summary>
        private void dspChannel2AFC_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (!_mainModel.ControlUnitInfo.IsConnected) return;
            if (_mainModel.ControlUnitInfo.DspChannel2.AFC.IsActive)
                _telmelor.SetDspCofigration(DspChannel.Channel2, DspChannelConfiguration.AFC_ON);
            else
                _telmelor.SetDspCofigration(DspChannel.Channel2, DspChannelConfiguration.AFC_OFF);
        }

        /// <summary>
        /// Unlike the other handlers, this one has no connection check, so it also saves while
        /// disconnected. Every value comes from the model, not from the slider controls; the band
        /// levels and speaker status are whatever the model last held.
        /// </summary>
        private void saveAudioSettings_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            UnitSetting unitSetting = new UnitSetting
            {
                AltLevel = _mainModel.ControlUnitInfo.Alt.Volume,
                BassLevel = _mainModel.ControlUnitInfo.Bass.Volume,
                DelegateSpeakersStatus = _mainModel.ControlUnitInfo.DelegateSpeakersStatus,
                Eq1000HzLevel = _mainModel.ControlUnitInfo.Equalizer._1000Hz.Volume,
                Eq100HzLevel = _mainModel.ControlUnitInfo.Equalizer._100Hz.Volume,
                Eq11500HzLevel = _mainModel.ControlUnitInfo.Equalizer._11500Hz.Volume,
                Eq215HzLevel = _mainModel.ControlUnitInfo.Equalizer._215Hz.Volume,
                Eq2200HzLevel = _mainModel.ControlUnitInfo.Equalizer._2200Hz.Volume,
                Eq400HzLevel = _mainModel.ControlUnitInfo.Equalizer._400Hz.Volume,
                Eq5000HzLevel = _mainModel.ControlUnitInfo.Equalizer._5000Hz.Volume,
                UnitVolumeLineOut = _mainModel.ControlUnitInfo.UnitVolumeLineOut.Volume,
                VoicePreset = (EqualizerVoicePresets)_mainModel.ControlUnitInfo.Equalizer.CurrentVoicePreset,
                VolumeLineIn = _mainModel.ControlUnitInfo.VolumeLineIn.Volume,
                VolumeLineOut = _mainModel.ControlUnitInfo.VolumeLineOut.Volume
            };
            // The confirmation appears only after UpdateUnitSetting returns. If it throws, no
            // message is shown.
            _settingService.UpdateUnitSetting(unitSetting);
            // Both strings are looked up by key through the language switcher.
            MessageBox.Show(_languageSwitcher.GetTransalte("SettingsViewSettingsSavedBody"), _languageSwitcher.GetTransalte("SettingsViewSettingsSavedTitle"), MessageBoxButton.OK, MessageBoxImage.Information, MessageBoxResult.None);
        }
    }
}
