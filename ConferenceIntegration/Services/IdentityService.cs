/*
 * Turns NFC card events from the Telmelor conference device into microphone logins and logouts,
 * and reports each delegate's presence through the ralreRo API. Every device handler first
 * requires integration work mode. It then finds users through IUsersService, drives the microphone
 * through ITelmelorDevice and calls the shared LoginUser and LogoutUser steps. Two per-microphone
 * timestamp maps, one written on login and one on a re-read logout, stop a touch-type microphone
 * from undoing the previous action at once. Once the device is ready in NFC mode, a repeating
 * timer logs each idle slot-type microphone in and back out. The handlers are async void, so their
 * own catch blocks are the only place their failures are caught.
 */
using ConferenceIntegration.Enums;
using ConferenceIntegration.Models.Global;
using ConferenceIntegration.Models.Setting;
using ConferenceIntegration.Models.User;
using ConferenceIntegration.Services.Interfaces;
using ralreRo.Rest.Client.Enums;
using ralreRo.Rest.Client.Interface;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Timers;
using Timer = System.Timers.Timer;
using System.Threading.Tasks;
using Telmelor.Library.Event.Device.Args;
using Telmelor.Library.Event.NFC.Args;
using Telmelor.Library.Interfaces;

namespace ConferenceIntegration.Services
{
    /// <summary>
    /// Device events are subscribed in the constructor, so the service reacts to cards as soon as
    /// it is constructed; Init only writes a log line.
    /// </summary>
    class IdentityService : IIdentityService
    {
        private readonly ILogger<IdentityService> _logger;
        private readonly ITelmelorDevice _telmelorDevice;
        private readonly IUsersService _usersService;
        private readonly IMicrophoneService _microphoneService;
        private readonly INotificationService _notificationService;
        private readonly ILanguageSwitcher _languageSwitcher;
        private readonly IeSesjaApi _ralreRoApi;
        private readonly AppSetting _appSetting;
        private readonly MainModel _mainModel;
        /// <summary>
        /// Repeating timer created disabled and started only by Device_DeviceReady in NFC mode. Its
        /// period is NfcFreezeMicrophoneObservedInterval seconds, e.g. the default 10 gives 10000
        /// ms.
        /// </summary>
        private readonly Timer _identityNfcTimers;
        /// <summary>
        /// Maps a microphone id to the UTC time of its last logout by card re-read.
        /// Nfc_RequestNFCLogin reads it for touch-type microphones and ignores a login read made
        /// within LoginAfterReReadLogoutInterval seconds of that logout.
        /// </summary>
        private readonly ConcurrentDictionary<int, DateTime> _reReadNfcMicTimestamp = new();
        /// <summary>
        /// Maps a microphone id to the UTC time LoginUser last logged someone in there.
        /// Nfc_RequestNFCReRead reads it so a re-read within LogoutAfterLoginLogoutInterval seconds
        /// of the login does not log the user out.
        /// </summary>
        private readonly ConcurrentDictionary<int, DateTime> _loginNfcMicTimestamp = new();
        private readonly IConfiguration _configuration;
        private readonly IPresenceObserveService _presenceObserveService;
        private readonly double _nfcFreezeMicrophoneObservedInterval;

        public IdentityService(ILogger<IdentityService> logger, ITelmelorDevice telmelorDevice, IUsersService usersService, AppSetting appSetting, MainModel mainModel, IeSesjaApi ralreRoApi, IMicrophoneService microphoneService, IConfiguration configuration, IPresenceObserveService presenceObserveService, ILanguageSwitcher languageSwitcher, INotificationService notificationService)
        {
            _logger = logger;
            _telmelorDevice = telmelorDevice;
            _usersService = usersService;
            _appSetting = appSetting;
            _mainModel = mainModel;
            _ralreRoApi = ralreRoApi;
            _microphoneService = microphoneService;
            _configuration = configuration;
            _presenceObserveService = presenceObserveService;

            _telmelorDevice.Events.Nfc.RequestNFCLogin += Nfc_RequestNFCLogin;
            _telmelorDevice.Events.Nfc.RequestNFCReRead += Nfc_RequestNFCReRead;
            _telmelorDevice.Events.Nfc.RequestNFCEjected += Nfc_RequestNFCEjected;
            _telmelorDevice.Events.Device.DeviceReady += Device_DeviceReady;

            // When the key is missing, 10 seconds is used.
            _nfcFreezeMicrophoneObservedInterval = _configuration.GetValue<double>("Integration:NfcFreezeMicrophoneObservedInterval", 10);

            _identityNfcTimers = new Timer()
            {
                Enabled = false,
                AutoReset = true,
                Interval = TimeSpan.FromSeconds(_nfcFreezeMicrophoneObservedInterval).TotalMilliseconds
            };
            _identityNfcTimers.Elapsed += _identityNfcTimers_Elapsed;
            _languageSwitcher = languageSwitcher;
            _notificationService = notificationService;
        }

        /// <summary>
        /// Handles a card read again on a microphone. On a touch-type microphone the re-read logs
        /// the current user out. On a slot-type microphone it reports the logged user present
        /// again.
        /// </summary>
        private async void Nfc_RequestNFCReRead(object sender, RequestNFCReReadArgs e)
        {
            try
            {
                if (_mainModel.WorkMode != WorkMode.Integration) return;

                _logger.LogTrace($"Otrzymano ponownym odczyczycie karty NFC na mikrofonie: {e.MicrophoneId}");

                // This switch defaults to false, so re-reads are ignored for both microphone types
                // unless it is set to true.
                if (!_configuration.GetValue<bool>("Integration:SupportTelegramLogoutMicrophone", false))
                {
                    _logger.LogTrace($"Aplikacja jest skonfigurowana do nie obsługiwania wylogowywania.");
                    return;
                }

                if (_microphoneService.HasNfcTouchType(e.MicrophoneId))
                {
                    if (_loginNfcMicTimestamp.TryGetValue(e.MicrophoneId, out var lastLogin))
                    {
                        // Example: with an interval of 5 and a login 3 s ago, 3 < 5 and the
                        // re-read is dropped. If the key is missing, GetValue<double> yields 0, so
                        // no elapsed time is below it and the guard never blocks.
                        if ((DateTime.UtcNow - lastLogin).TotalSeconds < _configuration.GetValue<double>("Integration:LogoutAfterLoginLogoutInterval"))
                        {
                            _logger.LogTrace($"Otrzymano ponowny odczyt karty NFZ z mikrofonu {e.MicrophoneId}, jednak mikrofon zalogwany i upłynęło dopiero {(DateTime.UtcNow - lastLogin).TotalSeconds}s, a zadany minimalny interwal to {_configuration.GetValue<double>("Integration:LogoutAfterLoginLogoutInterval")}");
                            return;
                        }
                        else
                        {
                            // Dropping the entry means later re-reads skip this check until
                            // LoginUser records a new login on this microphone.
                            var item = _loginNfcMicTimestamp.Where(x => x.Key == e.MicrophoneId).FirstOrDefault();
                            _loginNfcMicTimestamp.TryRemove(item);
                        }
                    }

                    UserViewModel user = _usersService.GetUserByLoggedMic(e.MicrophoneId);

                    if (user == null)
                    {
                        _logger.LogWarning($"Otrzymano informację ponownym karty NFC, jednak na mikrofonie {e.MicrophoneId} nikt nie jest zalogowany. Przerywam działąnie");
                        return;
                    }

                    // The device microphone is released before the user is logged out. The re-read
                    // time is then stored so that a quick following login read is held off by
                    // Nfc_RequestNFCLogin.
                    _telmelorDevice.LogoutMicrophone(e.MicrophoneId);
                    await LogoutUser(user, e.MicrophoneId);

                    // Whether or not an entry exists, the stored value ends up as the current UTC
                    // time.
                    _reReadNfcMicTimestamp.AddOrUpdate(e.MicrophoneId, DateTime.UtcNow, (int key, DateTime value) => value = DateTime.UtcNow);
                }
                else if (_microphoneService.HasNfcSlotType(e.MicrophoneId))
                {
                    // In the slot-type branch a card that stays in the slot keeps its user logged
                    // in. When no user matches, the microphone is logged out on the device so it
                    // does not stay open without a user.
                    UserViewModel user = _usersService.GetUserByLoggedMic(e.MicrophoneId);

                    if (user == null)
                    {
                        _logger.LogWarning($"Otrzymano informację ponownym karty NFC, jednak na mikrofonie {e.MicrophoneId} nikt nie jest zalogowany. Przerywam działąnie");
                        _telmelorDevice.LogoutMicrophone(e.MicrophoneId);
                        return;
                    }

                    // A false result is only logged; the user stays logged in on this microphone.
                    bool presenceResult = await _ralreRoApi.SetPresence(user.Uid, PresenceStatus.Presence, e.MicrophoneId);
                    if (!presenceResult)
                    {
                        _logger.LogWarning("Nie udało się zgłosić braku obecności do eSesji -> przerywam procedurę");
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Wystąpił problem podczas ponownege logowania użytkownika po NFC");
                // Only the device side is logged out here; the user service keeps whatever state
                // it had reached before the exception.
                _telmelorDevice.LogoutMicrophone(e.MicrophoneId);
            }
        }

        /// <summary>
        /// On each tick, every slot-type NFC microphone with no logged user gets a device login, a
        /// 1 s pause and a device logout. Example: slot microphones {3, 5, 7} with a user on 5
        /// gives toggles on 3 and 7.
        /// </summary>
        private async void _identityNfcTimers_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (!_appSetting.IsNFC)
                    return;

                // This key defaults to true, so only an explicit false stops the toggling.
                if (!_configuration.GetValue<bool>("Integration:TryToRefereshMicrophone", true))
                    return;

                _logger.LogTrace("IdentityNfcTimers_Elapsed");
                var nfcMicId = _mainModel.Microphone.MicrophoneItems
                    .Where(item => item.IsNFC && item.NfcSlotType == Models.Microphone.MicrophoneNFCSlotType.Slot)
                    .Select(item => item.MicrophoneID)
                    .ToArray();

                // A LoggedMicID of 0 means the user is on no microphone, so only positive ids
                // count as occupied.
                var loggedMic = _mainModel.Users.Users
                    .Where(item => item.LoggedMicID > 0)
                    .Select(item => item.LoggedMicID)
                    .ToHashSet();

                var notLoggedMic = nfcMicId
                    .Where(item => !loggedMic.Contains(item))
                    .Distinct()
                    .ToArray();

                _logger.LogTrace("Typed freze mics " + String.Join(",", notLoggedMic));
                _logger.LogTrace("Send fake loged in");
                foreach (var micId in notLoggedMic)
                {
                    _telmelorDevice.LoginMicrophone(micId);
                }

                // The handler is async void and AutoReset is true, so ticks are not serialized.
                // The 1 s pause stays well inside the default 10 s period.
                await Task.Delay(1000);
                _logger.LogError("Send fake logout");
                foreach (var micId in notLoggedMic)
                {
                    _telmelorDevice.LogoutMicrophone(micId);
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "_identityNfcTimers_Elapsed");
            }
        }

        public void Init()
        {
            _logger.LogTrace(GetType().Name + " zainicjalizowana");
        }

        /// <summary>
        /// Resets all identity state when the device reports ready. It clears both maps and waits 1
        /// s. In NFC mode it then marks NFC users absent, toggles NFC mode with a 200 ms gap, and
        /// logs out every configured microphone both on the device and in the user service. Finally
        /// it starts the toggle timer and the presence observer. Outside NFC mode it only disables
        /// NFC mode and the observer.
        /// </summary>
        private async void Device_DeviceReady(object? sender, DeviceReadyArgs e)
        {
            if (_mainModel.WorkMode != WorkMode.Integration) return;

            _reReadNfcMicTimestamp.Clear();
            _loginNfcMicTimestamp.Clear();

            await Task.Delay(1000);

            if (_appSetting.IsNFC)
            {
                try
                {
                    // A failure while marking users absent is logged, and the rest of the reset
                    // still runs.
                    await SetAllAbsent();
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, nameof(Device_DeviceReady));
                }
                _telmelorDevice.DisableNFCMode();
                await Task.Delay(200);
                _telmelorDevice.EnableNFCMode();

                var micIds = _mainModel.Microphone.MicrophoneItems.Select(item => item.MicrophoneID).Distinct().ToHashSet();

                foreach (int micId in micIds)
                {
                    _telmelorDevice.LogoutMicrophone(micId);
                    // Logging out by microphone id clears user-service state that may have been
                    // left from before the device became ready.
                    _usersService.LogoutUser(micId);
                }

                // Cleared again so that entries added by card events during the awaits above do
                // not outlive the reset.
                _reReadNfcMicTimestamp.Clear();
                _loginNfcMicTimestamp.Clear();
                _identityNfcTimers.Start();
                _presenceObserveService.Enable();
            }
            else
            {
                _telmelorDevice.DisableNFCMode();
                _presenceObserveService.Disable();
            }
        }

        /// <summary>
        /// Reports absence one user at a time, with microphone 0. A false result is ignored, while
        /// an exception ends the loop and reaches Device_DeviceReady's catch.
        /// </summary>
        private async Task SetAllAbsent()
        {
            foreach (var user in _usersService.GetUsersWithNfc())
            {
                await _ralreRoApi.SetPresence(user.Uid, PresenceStatus.Absent, 0);
            }
        }

        /// <summary>
        /// Handles a card read on a microphone. It resolves the card's user and the microphone's
        /// current user, then either logs the card's user in directly or first moves people off the
        /// microphones involved.
        /// </summary>
        private async void Nfc_RequestNFCLogin(object sender, RequestNFCLoginArgs e)
        {
            try
            {
                if(_mainModel.WorkMode != WorkMode.Integration) return;

                _logger.LogTrace($"Otrzymano odczyt z karty NFC: {e.NFC} na mikrofonie {e.Microphone}");

                // Throwing instead of returning sends the read to the catch block, which logs it
                // and releases the microphone on the device.
                if (_mainModel.AppConnected == false)
                    throw new Exception("Odczytano kartę, jednak aplikacja nie jest gotowa do pracy -> Przerywam działanie");

                if (_appSetting.IsNFC == false)
                {
                    _logger.LogWarning("Odczytano kartę NFC, jednak integracja nie pracuje w trybie NFC");
                    return;
                }

                if (_microphoneService.HasNfcTouchType(e.Microphone))
                {
                    // The re-read cooldown applies only to touch-type microphones, since only
                    // those are logged out by a re-read in this class.
                    if (_reReadNfcMicTimestamp.TryGetValue(e.Microphone, out var lastReRead))
                    {
                        if ((DateTime.UtcNow - lastReRead).TotalSeconds < _configuration.GetValue<double>("Integration:LoginAfterReReadLogoutInterval"))
                        {
                            _logger.LogTrace($"Odczytano kartę NFC na mikrofonie {e.Microphone}, jednak mikrofon został wylogowany metodą ReRead, i upłynęło dopiero {(DateTime.UtcNow - lastReRead).TotalSeconds}s, a zadany minimalny interwal to {_configuration.GetValue<double>("Integration:LoginAfterReReadLogoutInterval")}");
                            return;
                        }
                        else
                        {
                            var item = _reReadNfcMicTimestamp.Where(x => x.Key == e.Microphone).FirstOrDefault();
                            _reReadNfcMicTimestamp.TryRemove(item);
                        }
                    }
                }

                UserViewModel userByNfc = _usersService.GetUserNFCByCode(new(e.NFC));
                UserViewModel userByLoggedMic = _usersService.GetUserByLoggedMic(e.Microphone);

                // For an unknown card the delegate sees a translated error with the card code. The
                // exception then skips the device login below and lets the catch release the
                // microphone.
                if (userByNfc == null)
                {
                    _notificationService.Error(
                        _languageSwitcher.GetTransalte("ErrorIdentityUnknowCardTitle"),
                        string.Format(_languageSwitcher.GetTransalte("ErrorIdentityUnknowCardBody"), e.NFC)
                    );
                    throw new Exception("Nie znaleziono usera z odczytaną kartą nfc " + e.NFC);
                }

                // The microphone is logged in on the device before the case is chosen, and both
                // branches below keep it logged in.
                _telmelorDevice.LoginMicrophone(e.Microphone);

                // && binds tighter than ||, so there are two cases. Either the card's user is on
                // no microphone and this microphone is free, or that user is already on this
                // microphone and its user's card equals the read code ignoring case. Example: a
                // user on microphone 4 with card "ab12" reads "AB12" on microphone 4, which takes
                // the first branch.
                if (userByNfc.LoggedMicID == 0 && userByLoggedMic == null || (userByNfc.LoggedMicID == e.Microphone && userByLoggedMic?.NFC?.Equals(e.NFC, StringComparison.OrdinalIgnoreCase) == true))
                {
                    // jeżeli user NIE był logowany wcześniej, LUB poprzednio przypisany mikrofon to ten sam co po NFC NFC , LUB poprzednio przypisana karta to ta sama co obecnie czytana 
                    _logger.LogTrace($"Próba zalogowania do tego samego mikrofonu lub wcześniej nie było logowania ({e.NFC}, {e.Microphone})");
                    LoginUser(userByNfc, new string(e.NFC), e.Microphone);
                }
                else
                {
                    // jeżeli user był przypisany do mikrofonu i jest karta i mikrofon i obecna karta musi być inna
                    _logger.LogTrace($"Z mikrofonu {e.Microphone} otrzymano {e.NFC}, jednak do tej pory {e.NFC} było skojarzone z {userByNfc.LoggedMicID}");

                    // Example: user A on microphone 4 reads the card on microphone 6, where B
                    // sits. B is logged out from 6, A from 4, the device releases 4 and re-logs 6,
                    // and A is logged in on 6.
                    if (userByLoggedMic != null)
                    {
                        // jeżeli na mikroforze z obecnym logowaniem był zalogowany user, wylogowywujemy go ponieważ przyszła inna karta nfc
                        await LogoutUser(userByLoggedMic, e.Microphone);
                    }

                    // If the card's user was on no microphone, LoggedMicID is 0 here and that id
                    // is passed on as it is.
                    await LogoutUser(userByNfc, userByNfc.LoggedMicID);

                    _telmelorDevice.LogoutMicrophone(userByNfc.LoggedMicID);
                    _telmelorDevice.LoginMicrophone(e.Microphone);
                    // LoginUser is async void and is not awaited, so a failed presence report
                    // is logged inside LoginUser, not in this catch block.
                    LoginUser(userByNfc, new string(e.NFC), e.Microphone);
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Wystąpił problem podczas logowania użytkownika po NFC");
                _telmelorDevice.LogoutMicrophone(e.Microphone);
            }
        }

        /// <summary>
        /// Handles a card removed from a microphone. Only slot-type NFC microphones are handled;
        /// any other model is logged and ignored.
        /// </summary>
        private async void Nfc_RequestNFCEjected(object? sender, RequestNFCEjectedArgs e)
        {
            try
            {
                if (_mainModel.WorkMode != WorkMode.Integration) return;

                _logger.LogTrace($"Otrzymano informację o wyjęciu karty NFC na mikrofonie: {e.MicrophoneId}");

                if (!_microphoneService.HasNfcSlotType(e.MicrophoneId))
                {
                    _logger.LogWarning($"Otrzymano informację o wyjęciu karty NFC, jednak microfon {e.MicrophoneId} ma zadany model {_microphoneService.GetModel(e.MicrophoneId)}, który albo nie ma aktywowane funkcji NFC, albo ma slot typu {Models.Microphone.MicrophoneNFCSlotType.Touch}. Odrzucam");
                    return;
                }

                // The device logout and LED turn-off come before the user lookup, so the
                // microphone is released even when nobody is logged in there.
                _telmelorDevice.LogoutMicrophone(e.MicrophoneId);

                if (_configuration.GetValue<bool>("Integration:SkipLedIndicatorControl", false) == false)
                {
                    _telmelorDevice.IndicatorTurnOff(e.MicrophoneId);
                }

                UserViewModel user = _usersService.GetUserByLoggedMic(e.MicrophoneId);

                if (user == null)
                {
                    _logger.LogWarning($"Otrzymano informację o wyjęciu karty NFC, jednak na mikrofonie {e.MicrophoneId} nikt nie jest zalogowany. Przerywam działąnie");
                    return;
                }

                // A false result is only logged, and the steps below still run.
                bool logoutResult = await _ralreRoApi.SetPresence(user.Uid, PresenceStatus.Absent, 0);
                if (!logoutResult)
                {
                    _logger.LogWarning("Nie udało się zgłosić braku obecności do eSesji -> przerywam procedurę");
                }

                // A speaking user is first withdrawn from the discussion, their microphone turned
                // off and their speak state set to Idle, all before the user-service logout.
                if (user.UserSpeakState == UserSpeakState.Speaking)
                {
                    await _ralreRoApi.SetDisscus(user.Uid, DiscussionStatus.Resignation);
                    _telmelorDevice.TurnMicrophoneOff(user.LoggedMicID);
                    _usersService.UpdateUserSpeakState(user.Uid, Enums.UserSpeakState.Idle);
                }

                _usersService.LogoutUser(e.MicrophoneId);

                // aktualizacja lampek na mikrofonach
                if (user.UserSpeakState != default(UserSpeakState))
                {
                    if (_configuration.GetValue<bool>("Integration:SkipLedIndicatorControl", false) == false)
                    {
                        _telmelorDevice.IndicatorTurnOff(e.MicrophoneId);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Wystąpił problem podczas wylogowania użytkownian po wyjęciu karty z mikrofonu {e.MicrophoneId}");
            }
        }

        /// <summary>
        /// Logs a user out. It turns off either the LED or the open microphone on the user's
        /// current LoggedMicID, depending on speak state, and does nothing to the device for other
        /// states. It then clears the user both by card and by the given microphoneId, which may
        /// differ from LoggedMicID, and reports absence with microphone 0. Exceptions propagate to
        /// the awaiting caller.
        /// </summary>
        internal async Task LogoutUser(UserViewModel user, int microphoneId)
        {
            switch (user.UserSpeakState)
            {
                case UserSpeakState.Idle:
                case UserSpeakState.Waiting:
                case UserSpeakState.WaitingAV:
                case UserSpeakState.WaitingWF:
                    if (_configuration.GetValue<bool>("Integration:SkipLedIndicatorControl", false) == false)
                    {
                        _telmelorDevice.IndicatorTurnOff(user.LoggedMicID);
                    }
                    break;

                case UserSpeakState.Speaking:
                    _telmelorDevice.TurnMicrophoneOff(user.LoggedMicID);
                    break;
            }

            _usersService.LogoutUser(new string(user.NFC));
            _usersService.LogoutUser(microphoneId);
            // The result of the presence call is not checked here.
            await _ralreRoApi.SetPresence(user.Uid, PresenceStatus.Absent, 0);
        }

        /// <summary>
        /// Logs a user in on microphoneId. It records the login time used by the re-read guard,
        /// then lights the green LED for waiting or idle users or opens the microphone for a
        /// speaking one, and reports presence with this microphone. Any failure of the presence
        /// call is caught inside the method.
        /// </summary>
        internal async void LoginUser(UserViewModel user, string nfc, int microphoneId)
        {
            _usersService.LoginUser(new string(nfc), microphoneId);
            // The time is stored before the device and API calls, so the re-read guard applies
            // even if the steps below fail.
            _loginNfcMicTimestamp.AddOrUpdate(microphoneId, DateTime.UtcNow, (int key, DateTime value) => value = DateTime.UtcNow);

            switch (user.UserSpeakState)
            {
                case UserSpeakState.Idle:
                case UserSpeakState.Waiting:
                case UserSpeakState.WaitingAV:
                case UserSpeakState.WaitingWF:
                    // SkipLedIndicatorControl defaults to false, so the green LED is lit unless
                    // the key is explicitly set to true.
                    if (_configuration.GetValue<bool>("Integration:SkipLedIndicatorControl", false) == false)
                    {
                        _telmelorDevice.IndicatorGreenTurnOn(microphoneId);
                    }
                    break;

                case UserSpeakState.Speaking:
                    _telmelorDevice.TurnMicrophoneOn(microphoneId);
                    break;
            }

            bool result;
            try
            {
                result = await _ralreRoApi.SetPresence(user.Uid, PresenceStatus.Presence, microphoneId);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, nameof(LoginUser));
                result = false;
            }
            if (!result)
            {
                // The caller does not await this method, so the failure is logged here.
                _logger.LogError("Nie udało się zgłosić obecnoścni w eSesji -> przerywam procedur");
            }
        }
    }
}
