/*
 * Mirrors the conference control unit's state into MainModel by reacting to device events. The
 * constructor subscribes the handlers, so state is tracked from construction on; Init only logs.
 * When the device reports ready, the unit is configured according to its model and its current
 * configuration is requested. Conference mode, speaker count and language each keep a current
 * value that every report overwrites, plus a selected value filled from the first report while it
 * is still unknown. Mute events set a single shared mute state.
 */
using ConferenceIntegration.Enums;
using ConferenceIntegration.Models.Global;
using ConferenceIntegration.Models.Setting;
using ConferenceIntegration.Services.Interfaces;
using Microsoft.Extensions.Logging;
using Telmelor.Library.Event.ControlUnit.Args;
using Telmelor.Library.Event.Device.Args;
using Telmelor.Library.Event.Microphone.Args;
using Telmelor.Library.Interfaces;
using Telmelor.Library.Models;

namespace ConferenceIntegration.Services
{
    internal class ControlUnitService : IControlUnitService, IBaseService
    {
        #region Field
        private readonly ILogger<ControlUnitService> _logger;
        private readonly ITelmelorDevice _telmelor;
        private readonly MainModel _mainModel;
        private readonly AppSetting _appSetting;
        #endregion

        #region  Constructor
        public ControlUnitService(ILogger<ControlUnitService> logger, ITelmelorDevice telmelor, MainModel mainModel, AppSetting appSetting)
        {
            _logger = logger;
            _telmelor = telmelor;
            _mainModel = mainModel;
            _appSetting = appSetting;
            // The handlers are attached in the constructor, so events that arrive before Init is
            // called are already handled.
            _telmelor.Events.ControlUnit.ConferenceMode += ControlUnit_ConferenceMode;
            _telmelor.Events.ControlUnit.SpeakersAmount += ControlUnit_SpeakersAmount;
            _telmelor.Events.ControlUnit.ControlUnitLanguage += ControlUnit_ControlUnitLanguage;
            _telmelor.Events.Microphone.Muted += Microphone_Muted;
            _telmelor.Events.Microphone.UnMuted += Microphone_UnMuted;
            _telmelor.Events.Device.DeviceReady += Device_DeviceReady;
        }

        /// <summary>
        /// The event arguments are not read, so a mute or unmute of any microphone sets the one
        /// shared MuteState.
        /// </summary>
        private void Microphone_UnMuted(object? sender, UnmutedArgs e)
        {
            _mainModel.ControlUnitInfo.MuteState = MicrophoneMuteState.Unmuted;
        }

        private void Microphone_Muted(object? sender, MutedArgs e)
        {
            _mainModel.ControlUnitInfo.MuteState = MicrophoneMuteState.Muted;
        }

        private void Device_DeviceReady(object? sender, DeviceReadyArgs e) => InitializeControlUnit();
        #endregion

        #region Public Method
        public void Init()
        {
            _logger.LogTrace($"{GetType().Name} zainicjalizowane");
        }
        #endregion

        #region Private Method
        /// <summary>
        /// DDV_1, DDV_2 and DDV_3 all receive the same Apply mode with Speaker4. Any other model
        /// skips that call, but the current configuration is requested for every model.
        /// </summary>
        private void InitializeControlUnit()
        {
            switch (_appSetting.ControlUnitModel)
            {
                case ControlUnitModel.DDV_1:
                    _telmelor.SetConferenceModeSpeakers(ConferenceMode.Apply, Speakers.Speaker4);
                    break;
                case ControlUnitModel.DDV_2:
                case ControlUnitModel.DDV_3:
                    _telmelor.SetConferenceModeSpeakers(ConferenceMode.Apply, Speakers.Speaker4);
                    break;
            }
            _telmelor.GetCurrentConfiguration();
        }
        #endregion

        #region Event Method
        private void ControlUnit_ControlUnitLanguage(object? sender, ControlUnitLanguageArgs e)
        {
            _mainModel.ControlUnitInfo.CurrentControlUnitLanguage = e.Language;
            // While the selected language is Unknow, the first reported language becomes the
            // selection. After that, only the current language follows the device.
            if (_mainModel.ControlUnitInfo.SelectedControlUnitLanguage == ControlUnitLanguage.Unknow)
            {
                _mainModel.ControlUnitInfo.SelectedControlUnitLanguage = e.Language;
            }
        }

        private void ControlUnit_SpeakersAmount(object? sender, SpeakersAmountArgs e)
        {
            _mainModel.ControlUnitInfo.CurrentSpeakersAmount = e.Amount;
            // Follows the same rule for speaker count: the selected amount is filled once from the
            // first report, and later reports change only CurrentSpeakersAmount.
            if (_mainModel.ControlUnitInfo.SelectedSpeakersAmount == Speakers.Unknow)
            {
                _mainModel.ControlUnitInfo.SelectedSpeakersAmount = e.Amount;
            }
        }

        private void ControlUnit_ConferenceMode(object? sender, ConferenceModeArgs e)
        {
            _mainModel.ControlUnitInfo.CurrentConferenceMode = e.Mode;
            // Unknow (255) marks a conference mode that is not selected yet. The first reported mode fills
            // it in, and later reports update only the current value.
            if (_mainModel.ControlUnitInfo.SelectedConferenceMode == (int)ConferenceMode.Unknow)
            {
                // SelectedConferenceMode is stored as an int, so the mode is cast both for the
                // comparison and for this assignment.
                _mainModel.ControlUnitInfo.SelectedConferenceMode = (int)e.Mode;
            }
        }
        #endregion
    }
}
