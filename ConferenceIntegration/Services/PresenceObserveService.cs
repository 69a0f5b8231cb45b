/*
 * Polls a remote presence list every ten seconds and logs out users who have dropped off it since
 * the previous poll. Enable starts the timer only when the Integration:SynchronizePresence setting
 * is true, and each tick checks that setting again. A tick fetches the current ids and compares
 * them with the ids stored on the main model. Each dropped user with a microphone gets an
 * indicator or microphone switch-off that depends on their speak state, then a service logout and
 * a device microphone logout. A busy flag on the main model makes a tick return early while an
 * earlier one is still running.
 */
using System;
using System.Linq;
using System.Timers;
using Timer = System.Timers.Timer;
using ConferenceIntegration.Enums;
using ConferenceIntegration.Helpers.Global;
using ConferenceIntegration.Models.Global;
using ConferenceIntegration.Models.Setting;
using ConferenceIntegration.Services.Interfaces;
using ralreRo.Rest.Client.Interface;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Telmelor.Library.Interfaces;

namespace ConferenceIntegration.Services
{
    internal class PresenceObserveService : IPresenceObserveService
    {
        private readonly Microsoft.Extensions.Logging.ILogger<PresenceObserveService> _logger;
        private readonly IeSesjaApi _ralreRoApi;
        private readonly IConfiguration _configuration;
        private readonly IUsersService _usersService;
        private readonly ITelmelorDevice _telmelorDevice;
        private readonly AppSetting _appSetting;
        private readonly MainModel _mainModel;
        private readonly Timer _observerTimer;
        public PresenceObserveService(
            Microsoft.Extensions.Logging.ILogger<PresenceObserveService> logger,
            IeSesjaApi ralreRoApi,
            IConfiguration configuration,
            MainModel mainModel,
            AppSetting appSetting,
            IUsersService usersService,
            ITelmelorDevice telmelorDevice)
        {

            _logger = logger;
            _ralreRoApi = ralreRoApi;
            _mainModel = mainModel;
            _configuration = configuration;
            _appSetting = appSetting;
            _usersService = usersService;
            _telmelorDevice = telmelorDevice;

            // The timer starts disabled, and 10 seconds gives an interval of 10000 ms. No
            // SynchronizingObject is set, so Elapsed is raised on thread-pool threads, and
            // AutoReset keeps its default of true, so it fires repeatedly.
            _observerTimer = new Timer()
            {
                Interval = TimeSpan.FromSeconds(10).TotalMilliseconds,
                Enabled = false,
            };

            _observerTimer.Elapsed += ObserverTimer_Elapsed;
        }

        public void Disable()
        {
            if (_observerTimer != null)
            {
                this._observerTimer.Enabled = false;
                this._observerTimer.Stop();
            }
        }

        public void Enable()
        {
            // Does nothing if the timer is already running or the configuration flag is false.
            // Calling Enable again after Disable restarts polling.
            if (_observerTimer != null && !_observerTimer.Enabled && _configuration.GetValue("Integration:SynchronizePresence", false))
            {
                this._observerTimer.Enabled = true;
                this._observerTimer.Start();
            }
        }

        /// <summary>
        /// This handler is async void, so both the whole body and each user's logout are wrapped in
        /// try blocks and every exception is logged here.
        /// </summary>
        private async void ObserverTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                //This option is disabled in configuration
                if (!_configuration.GetValue("Integration:SynchronizePresence", false))
                    return;

                // This method may takes more time to execute, so we need to kip it if original is still running. 
                // This feature is not perfect becouser take in consideration that on the end of this function we are executing some operations that are important
                //   and they should be done in onec. 
                // It is good enought to provide silutin where flase logout is skipped when DirectSpeak is is use.
                if (_mainModel.Presence.IsBusy) return; 

                // The flag is set before the first await, so a tick that fires while GetPresence
                // is still pending returns early.
                _mainModel.Presence.IsBusy = true; 

                var currentPresence = await _ralreRoApi.GetPresence();

                // Example: if the stored ids are {1, 2, 3} and the current ids are {2, 3, 4}, then
                // only 1 is dropped. Id 4, which newly appeared, is not acted on.
                var droppedUserIds = _mainModel.Presence.LastPresence.Where(userId => !currentPresence.Contains(userId)).ToArray();
                if (droppedUserIds.Length != 0)
                {
                    _logger.LogTrace($"Użytkowników: {string.Join(", ", droppedUserIds)} należy wylogować");
                    foreach (var userId in droppedUserIds)
                    {
                        // Each user has their own try block, so a failure for one user is logged
                        // and the rest are still processed.
                        try
                        {
                            var user = _usersService.GetUserByUid(userId);
                            // A user who is not found, or whose LoggedMicID is 0, is skipped
                            // completely, including the logout calls below.
                            if (user == null || user.LoggedMicID == 0) continue;

                            // Waiting states turn the LED indicator off unless
                            // Integration:SkipLedIndicatorControl is true. Speaking turns the
                            // microphone off. Any other state causes no device action, but the
                            // user is still logged out below.
                            switch (user.UserSpeakState)
                            {
                                case UserSpeakState.WaitingAV:
                                case UserSpeakState.WaitingWF:
                                case UserSpeakState.Waiting:
                                    if (_configuration.GetValue("Integration:SkipLedIndicatorControl", false)) break;
                                    else _telmelorDevice.IndicatorTurnOff(user.LoggedMicID);
                                    break;
                                case UserSpeakState.Speaking: _telmelorDevice.TurnMicrophoneOff(user.LoggedMicID);
                                    break;
                                default: break;
                            }
                            // The user is logged out by their NFC characters joined into a string,
                            // then by microphone id, and then the microphone is logged out on the
                            // device.
                            _usersService.LogoutUser(new string(user.NFC));
                            _usersService.LogoutUser(user.LoggedMicID);
                            _telmelorDevice.LogoutMicrophone(user.LoggedMicID);
                        }
                        catch (Exception ex)
                        {
                            _logger.LogError(ex, "Wystąpił problem z wylogowaniem użytkownika");
                        }

                    }
                }

                // The new list is stored only when the tick gets this far. If GetPresence throws,
                // the old list stays, so the next successful poll compares against it again.
                _mainModel.Presence.LastPresence = currentPresence;

                _mainModel.Presence.IsBusy = false; //allow executing function again
            }
            catch (Exception ex)
            {
                // Clearing the flag here stops a failed poll from blocking every later tick.
                _mainModel.Presence.IsBusy = false; //allow executing function again
                _logger.LogError(ex, "Cannot ObserverTimer_Elapsed");
            }
        }
    }
}
