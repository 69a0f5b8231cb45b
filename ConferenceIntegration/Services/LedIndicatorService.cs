/*
 * Mirrors each user's speaking state onto the LED of that user's microphone on the control unit.
 * The constructor subscribes to CustomPropertyChanged on the shared user collection in MainModel,
 * so updates begin as soon as the service is created; Init only writes a trace. Each change passes
 * guards on the unit model, on the device being Ready, on a configuration switch and on the
 * property name before one indicator command is chosen. Failures are logged and not rethrown.
 */
using ConferenceIntegration.Enums;
using ConferenceIntegration.Helpers.Events.LInq;
using ConferenceIntegration.Models.Global;
using ConferenceIntegration.Models.Setting;
using ConferenceIntegration.Models.User;
using ConferenceIntegration.Services.Interfaces;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using System;
using Telmelor.Library.Interfaces;
using Telmelor.Library.Models;

namespace ConferenceIntegration.Services
{
    internal class LedIndicatorService : ILedIndicatorService, IBaseService
    {
        private readonly ILogger<LedIndicatorService> _logger;
        private readonly IConfiguration _configuration;
        private readonly ITelmelorDevice _telmelor;
        private readonly AppSetting _appSetting;
        private readonly MainModel _mainModel;

        public LedIndicatorService(ILogger<LedIndicatorService> logger, ITelmelorDevice telmelor, AppSetting appSetting, MainModel mainModel, IConfiguration configuration)
        {
            _logger = logger;
            _telmelor = telmelor;
            _appSetting = appSetting;
            _mainModel = mainModel;
            _configuration = configuration;

            _mainModel.Users.Users.CustomPropertyChanged += Users_CustomPropertyChanged;
        }

        //Initializer
        public void Init() => _logger.LogTrace(GetType().Name + " zainicjowane");

        private void Users_CustomPropertyChanged(object? sender,
            ConferenceIntegration.Helpers.Events.LInq.CustomPropertyChanged<UserViewModel> e)
        {
            try
            {
                // If Clone does not return a UserViewModel, the throw is caught below and logged.
                // The clone supplies the microphone ID, but the state in the switch is read from
                // e.Item itself.
                var user = e.Item.Clone() as UserViewModel
                           ?? throw new ArgumentNullException(nameof(e));
                // The guards below run and log warnings on every property change of any user,
                // because the filter on UserSpeakState comes after them.
                if (_appSetting.ControlUnitModel == ControlUnitModel.PODIUM)
                {
                    _logger.LogWarning($"Nie można sterować LEDami. Skonfigurowana jednostka centralna -> {_appSetting.ControlUnitModel}");
                    return;
                }
                // TelmelorStatus becomes Ready only through IntegrationService's DeviceReady
                // handler.
                if (_mainModel.ApplicationComponentStatus.TelmelorStatus != ApplicationComponentState.Ready)
                {
                    _logger.LogWarning($"Nie można sterować LEDami. Aktualny stan aplikacji połączenia z telmeloriem {_mainModel.ApplicationComponentStatus.TelmelorStatus}, wymagany {ApplicationComponentState.Ready}");
                    return;
                }
                // A missing key Integration:SkipLedIndicatorControl defaults to false; setting it
                // to true turns LED control off.
                if(_configuration.GetValue<bool>("Integration:SkipLedIndicatorControl", false))
                {
                    _logger.LogWarning("Nie można sterować LEDami. Zablokowano w appsettings.");
                    return;
                }
                // The property name is compared ignoring case, and a null name also exits here.
                if (e.PropertyName?.Equals(nameof(user.UserSpeakState), StringComparison.OrdinalIgnoreCase) != true)
                    return;

                // Only when IsNFC is set and the user is logged in is LoggedMicID used; otherwise
                // Seat is used. For example, IsNFC true with Login false gives Seat.
                var microId = _appSetting.IsNFC ? user.Login ? user.LoggedMicID : user.Seat : user.Seat;

                _logger.LogTrace($"{e.Item.ToString()} - {e.Item.UserSpeakState} - {microId}");

                // Idle turns the LED off, the three waiting states turn it green and Speaking
                // turns it red; any other state sends no command and leaves the LED as it was.
                switch (e.Item.UserSpeakState)
                {
                    case UserSpeakState.Idle:
                        _telmelor.IndicatorTurnOff(microId);
                        break;
                    case UserSpeakState.Waiting:
                    case UserSpeakState.WaitingAV:
                    case UserSpeakState.WaitingWF:
                        _telmelor.IndicatorGreenTurnOn(microId);
                        break;
                    case UserSpeakState.Speaking:
                        _telmelor.IndicatorRedTurnOn(microId);
                        break;
                }
            }
            catch (Exception exp)
            {
                _logger.LogError(exp, $"Users_CustomPropertyChanged -> {e.Item}");
            }
        }
    }
}
