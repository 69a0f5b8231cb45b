/*
 * Links the conference desk hardware, reached through ITelmelorDevice, with the session service,
 * reached through the IeSesjaApi REST client and the IeSesjaWSClient socket. Desk button events
 * become SetDisscus calls (voice request, ad vocem, formal application, resignation) plus local
 * speak-state updates through IUsersService. DiscussionListChanged pushes from the socket switch
 * microphones on or off and set the matching state. Every handler is attached in the constructor,
 * so the object reacts as soon as it is built. MainModel holds the shared state (work mode, voting
 * mode, user list, device readiness) that decides whether each event is acted on. DeviceReady
 * triggers a one-off replay of the current session queue onto the desks.
 */
using ConferenceIntegration.Enums;
using ConferenceIntegration.Models.Global;
using ConferenceIntegration.Models.Setting;
using ConferenceIntegration.Models.User;
using ConferenceIntegration.Services.Interfaces;
using ralreRo.Rest.Client.Enums;
using ralreRo.Rest.Client.Interface;
using ralreRo.WebSocketClient.Events.Args;
using ralreRo.WebSocketClient.Interface;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Telmelor.Library.Event.Device.Args;
using Telmelor.Library.Event.Microphone.Args;
using Telmelor.Library.Interfaces;

namespace ConferenceIntegration.Services
{
    /// <summary>
    /// Keeps the desk microphones and the session service's speakers' queue in step. Device presses
    /// update the queue, and queue changes switch microphones. Every handler does nothing outside
    /// Integration mode.
    /// </summary>
    internal class DiscussionService : IDiscussionService
    {
        private readonly ILogger<DiscussionService> _logger;
        private readonly IConfiguration _configuration;
        private readonly ITelmelorDevice _telmelor;
        private readonly IeSesjaApi _ralreRoClient;
        private readonly IeSesjaWSClient _ralreRoWebSocket;
        private readonly IUsersService _usersService;
        private readonly IMicrophoneService _microphoneService;
        private readonly INotificationService _notificationService;
        private readonly ILanguageSwitcher _languageSwitcher;
        /// <summary>
        /// Read on every event rather than copied. It supplies NFC seating, the virtual conference
        /// mode, and whether delegates may apply or resign from their desks.
        /// </summary>
        private readonly AppSetting _appSetting;
        /// <summary>
        /// Shared state read by every handler: WorkMode, Voting.Mode, Users and
        /// ApplicationComponentStatus decide whether an event is acted on at all.
        /// </summary>
        private readonly MainModel _mainModel;

        public DiscussionService(ILogger<DiscussionService> logger,
                                 ITelmelorDevice telmelorDevice,
                                 IUsersService usersService,
                                 AppSetting appSetting,
                                 MainModel mainModel,
                                 IMicrophoneService microphoneService,
                                 IeSesjaApi ralreRoClient,
                                 IeSesjaWSClient ralreRoWebSocket,
                                 INotificationService notificationService,
                                 ILanguageSwitcher languageSwitcher,
                                 IConfiguration configuration)
        {
            _logger = logger;
            _telmelor = telmelorDevice;
            _usersService = usersService;
            _appSetting = appSetting;
            _mainModel = mainModel;
            _microphoneService = microphoneService;
            _ralreRoClient = ralreRoClient;
            _ralreRoWebSocket = ralreRoWebSocket;
            _notificationService = notificationService;
            _languageSwitcher = languageSwitcher;
            _configuration = configuration;

            // Handlers are attached only after every field is assigned, because any of them may
            // fire as soon as it is subscribed, and they all read those fields. Nothing in this
            // class detaches them again.
            _telmelor.Events.Microphone.RequestVoice += Telmelor_RequestVoice;
            _telmelor.Events.Microphone.RequestEndTalk += Telmelor_RequestEndTalk;
            _telmelor.Events.Microphone.RequestCloseMicrophone += Microphone_RequestCloseMicrophone;
            _telmelor.Events.Microphone.RequsetOpenMicrophone += Microphone_RequsetOpenMicrophone;
            _telmelor.Events.Microphone.CharimanRequestAllOff += Microphone_CharimanRequestAllOff;
            _telmelor.Events.Microphone.FormalApplication += Microphone_FormalApplication;
            _telmelor.Events.Microphone.AdVocem += Microphone_AdVocem;
            _telmelor.Events.Microphone.ChairmanGiveVoice += Microphone_ChairmanGiveVoice;
            _telmelor.Events.Device.DeviceReady += Device_DeviceReady;
            _ralreRoWebSocket.Events.DiscussionListChanged += ralreRo_DiscussionListChanged;
        }

        /// <summary>
        /// The chairman's give-voice button asks the session to hand the floor to whoever is first
        /// in its queue. The chosen user is then mapped back to a desk and switched on through
        /// UserMicOn. It is refused with a notification while a vote runs.
        /// </summary>
        private async void Microphone_ChairmanGiveVoice(object? sender, ChairmanGiveVoiceArgs e)
        {
            try
            {
                if (_mainModel.WorkMode != WorkMode.Integration)
                    return;

                _logger.LogTrace(nameof(Microphone_ChairmanGiveVoice));
                if (_mainModel.Voting.Mode != VotingMode.Idle)
                {
                    _notificationService.Error(_languageSwitcher.GetTransalte("ErrorDiscussionVotingInProgressTitle"),
                                               string.Format(_languageSwitcher.GetTransalte("ErrorDiscussionVotingInProgressBody"), e.MicrophoneId));

                    _logger.LogWarning("Trwa głosowanie, odrzucam zdarzenie");
                    return;
                }

                // The session makes the choice, and the returned value is a user Uid, not a
                // microphone number. It is resolved to a desk in the next steps.
                int userIdGiveSpeak = await _ralreRoClient.GiveFirstUserInQueueVoice();
                _logger.LogTrace($"Successful give voice to user with ID = {userIdGiveSpeak}");
                UserViewModel? user = _usersService.GetUserByUid(userIdGiveSpeak);
                if (user == null)
                {
                    _logger.LogWarning($"Nie znaleziono użytkownika o ID = {userIdGiveSpeak}, przerywam działanie.");
                    return;
                }

                // Zero means the user has no microphone. The flow still continues, and UserMicOn
                // then sets Speaking directly, so the local state matches the session even without
                // hardware.
                int microphoneId = _usersService.GetMicrophoneByUserUid(userIdGiveSpeak);
                if (microphoneId != 0)
                {
                    _logger.LogTrace($"Dla użytkownika {user.ToString()} mikrofon -> {microphoneId}");
                }
                else
                {
                    _logger.LogWarning("Nie znalezionio mikrofonu dla " + user.ToString() + ". Dalsza symulacja");
                }

                UserMicOn(microphoneId, user.Uid);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, nameof(Microphone_ChairmanGiveVoice));
            }
        }

        /// <summary>
        /// Only logs. All wiring happens in the constructor, so the handlers work whether or not
        /// this is called.
        /// </summary>
        public void Init()
        {
            _logger.LogTrace(GetType().Name + " zainicjalizowany");
        }

        /// <summary>
        /// Runs when the desk system reports ready. After a 500 ms pause it replays the session's
        /// current queue onto the desks. Being async void, the event source does not wait for the
        /// pause or the replay.
        /// </summary>
        private async void Device_DeviceReady(object? sender, DeviceReadyArgs e)
        {
            if (_mainModel.WorkMode != WorkMode.Integration)
                return;

            await Task.Delay(500);
            InitializeDiscussion();
        }

        /// <summary>
        /// Handles the desk's ad vocem button. It toggles the user's request of this kind in the
        /// session: a second press withdraws, and any other press applies. Desk settings can forbid
        /// either action.
        /// </summary>
        private async void Microphone_AdVocem(object? sender, RequestAdVocemArgs e)
        {
            try
            {
                // ReverseAVWFTelegram swaps the meaning of the two buttons. With the flag false
                // (the default), this button means WaitingAV and sends AdVocem. With it true, it
                // means WaitingWF and sends FormalApplication. Microphone_FormalApplication reads
                // the same flag the other way round, so the two buttons always stand for opposite
                // kinds.
                UserSpeakState avMode = _configuration.GetValue<bool>("Integration:ReverseAVWFTelegram", false) ? UserSpeakState.WaitingWF : UserSpeakState.WaitingAV;

                if (_mainModel.WorkMode != WorkMode.Integration)
                    return;

                _logger.LogTrace(nameof(Microphone_AdVocem));
                if (_mainModel.Voting.Mode != VotingMode.Idle)
                {
                    _notificationService.Error(_languageSwitcher.GetTransalte("ErrorDiscussionVotingInProgressTitle"),
                                               string.Format(_languageSwitcher.GetTransalte("ErrorDiscussionVotingInProgressBody"), e.MicrophoneId));

                    _logger.LogWarning("Trwa głosowanie, odrzucam zdarzenie");
                    return;
                }

                UserViewModel? user = _usersService.GetUserByMicrophone(e.MicrophoneId);
                if (user == null)
                {
                    _logger.LogWarning($"Nie znaleziono użytkownika dla mikrofonu {e.MicrophoneId}");
                    return;
                }

                // A press while already queued in this same kind withdraws. Any other state,
                // including plain Waiting or Speaking, applies anew for this kind.
                if (user.UserSpeakState == avMode)
                {
                    if (!_appSetting.AllowResignation)
                    {
                        _logger.LogTrace($"Nie można rezygnować ze zgłoszenia z pulpitów");
                        return;
                    }

                    // The local state drops to Idle whatever the session returns. The application
                    // branch below changes state only when the session accepts.
                    bool result = await _ralreRoClient.SetDisscus(user.Uid, DiscussionStatus.Resignation);
                    _usersService.UpdateUserSpeakState(user.Uid, UserSpeakState.Idle);
                }
                else
                {
                    if (!_appSetting.AllowApplicationFromMic)
                    {
                        _logger.LogTrace($"Nie można zgłasząć się z pulpitów");
                        return;
                    }

                    bool result = await _ralreRoClient.SetDisscus(user.Uid, avMode switch {
                        UserSpeakState.WaitingAV => DiscussionStatus.AdVocem,
                        UserSpeakState.WaitingWF => DiscussionStatus.FormalApplication,
                        _ => DiscussionStatus.FormalApplication
                    });

                    if (result)
                    {
                        _usersService.UpdateUserSpeakState(user.Uid, avMode);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, nameof(Microphone_AdVocem));
            }
        }

        /// <summary>
        /// Mirror of Microphone_AdVocem for the formal application button, using the same flag
        /// traced there. With the flag false this button stands for WaitingWF and sends
        /// FormalApplication. With it true it stands for WaitingAV and sends AdVocem.
        /// </summary>
        private async void Microphone_FormalApplication(object? sender, RequestFormalApplicationArgs e)
        {
            try
            {
                UserSpeakState formalApplicationMode = _configuration.GetValue<bool>("Integration:ReverseAVWFTelegram", false) ? UserSpeakState.WaitingAV : UserSpeakState.WaitingWF;
                if (_mainModel.WorkMode != WorkMode.Integration)
                    return;

                _logger.LogTrace(nameof(Microphone_FormalApplication));
                if (_mainModel.Voting.Mode != VotingMode.Idle)
                {
                    _notificationService.Error(_languageSwitcher.GetTransalte("ErrorDiscussionVotingInProgressTitle"),
                                               string.Format(_languageSwitcher.GetTransalte("ErrorDiscussionVotingInProgressBody"), e.MicrophoneId));

                    _logger.LogWarning("Trwa głosowanie, odrzucam zdarzenie");
                    return;
                }

                UserViewModel? user = _usersService.GetUserByMicrophone(e.MicrophoneId);
                if (user == null)
                {
                    _logger.LogWarning($"Nie znaleziono użytkownika dla mikrofonu {e.MicrophoneId}");
                    return;
                }

                // Same toggle rule as the ad vocem button: pressing again in the same kind
                // withdraws, and anything else applies.
                if (user.UserSpeakState == formalApplicationMode)
                {
                    if (!_appSetting.AllowResignation)
                    {
                        _logger.LogTrace($"Nie można rezygnować ze zgłoszenia z pulpitów");
                        return;
                    }

                    bool result = await _ralreRoClient.SetDisscus(user.Uid, DiscussionStatus.Resignation);
                    _usersService.UpdateUserSpeakState(user.Uid, UserSpeakState.Idle);
                }
                else
                {
                    if (!_appSetting.AllowApplicationFromMic)
                    {
                        _logger.LogTrace($"Nie można zgłasząć się z pulpitów");
                        return;
                    }

                    bool result = await _ralreRoClient.SetDisscus(user.Uid, formalApplicationMode switch
                    {
                        UserSpeakState.WaitingAV => DiscussionStatus.AdVocem,
                        UserSpeakState.WaitingWF => DiscussionStatus.FormalApplication,
                        _ => DiscussionStatus.AdVocem
                    });

                    // The user is marked as queued only when the session confirms the application.
                    if (result)
                    {
                        _usersService.UpdateUserSpeakState(user.Uid, formalApplicationMode);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, nameof(Microphone_FormalApplication));
            }
        }

        /// <summary>
        /// The chairman's all-off button closes every speaking delegate whose desk is not a
        /// priority microphone. Users with no microphone (zero or less) are left out.
        /// </summary>
        private void Microphone_CharimanRequestAllOff(object? sender, CharimanRequestAllOffArgs e)
        {
            try
            {
                if (_mainModel.WorkMode != WorkMode.Integration)
                    return;

                _logger.LogTrace(nameof(Microphone_CharimanRequestAllOff));
                // Priority microphones are taken out of the set, so the chairman's all-off never
                // closes them. A user's microphone is the logged-in one under NFC when it is
                // non-zero and the seat otherwise. Values of zero or less mean no microphone and
                // are dropped.
                var AllMicrophonesWithoutPiorityId = _microphoneService.GetAllMicrophones().Where((micId) => !_microphoneService.IsPiority(micId)).ToHashSet();
                // Collecting into a set means a desk shared by several speaking users is closed
                // only once.
                var microphoneToOff = _mainModel.Users.Users
                                                      .Where((item) => item.UserSpeakState == UserSpeakState.Speaking)
                                                      .Select((item) => _appSetting.IsNFC ? item.LoggedMicID != 0 ? item.LoggedMicID : item.Seat : item.Seat)
                                                      .Where((item) => item > 0)
                                                      .Where((item) => AllMicrophonesWithoutPiorityId.Contains(item))
                                                      .ToHashSet();

                // Each close goes through the same handler a desk close uses, so the session
                // receives a resignation for each affected user. That handler is async void, so
                // these calls are started without waiting and may overlap.
                foreach (var microphoneId in microphoneToOff)
                {
                    Microphone_RequestCloseMicrophone(this, new(microphoneId));
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, nameof(Microphone_CharimanRequestAllOff));
            }
        }

        /// <summary>
        /// Replays the session's current queue onto the desks once the device is ready. Active
        /// entries get their microphone switched on, and the rest are marked Waiting. Under NFC
        /// seating nothing is replayed.
        /// </summary>
        private async void InitializeDiscussion()
        {
            try
            {
                if (_appSetting.IsNFC)
                    return;

                _logger.LogTrace(nameof(InitializeDiscussion));
                IEnumerable<ralreRo.Rest.Client.Models.DiscustionItem> discussionList = await _ralreRoClient.GetDisscus();
                foreach (var item in discussionList)
                {
                    try
                    {
                        // An entry without an id cannot be mapped to a user. Throwing here lands
                        // in the per-item catch, so the entry is logged and the loop carries on
                        // with the next one.
                        if (!item.Id.HasValue)
                            throw new ArgumentNullException(nameof(item.Id));

                        // For active entries only the hardware is switched and no state is set
                        // here. Inactive entries are marked Waiting without touching the hardware.
                        if (item.IsActive)
                        {
                            int microphoneId = _usersService.GetMicrophoneByUserUid(item.Id.Value);
                            _telmelor.TurnMicrophoneOn(microphoneId);
                        }
                        else
                        {
                            _usersService.UpdateUserSpeakState(item.Id.Value, UserSpeakState.Waiting);
                        }
                    }
                    catch (Exception ex)
                    {
                        _logger.LogError(ex, $"Wystapił problem z obsługą ({item.Id}) {item.Name} {item.Surname}.");
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, nameof(InitializeDiscussion));
            }
        }

        /// <summary>
        /// Reacts to a desk reporting its microphone open by marking the owner Speaking and
        /// releasing their voice request. No call reaches the session from here.
        /// </summary>
        private void Microphone_RequsetOpenMicrophone(object? sender, RequestOpenMicrophoneArgs e)
        {
            try
            {
                if (_mainModel.WorkMode != WorkMode.Integration)
                    return;

                _logger.LogTrace($"Microphone_RequsetOpenMicrophone({e.MicrophoneID})");
                // A user already queued on this microphone is preferred, so when several users
                // share a desk the waiting one becomes the speaker. Otherwise any user on the
                // microphone is taken.
                var user = _usersService.GetUserByMicrophoneForOpen(e.MicrophoneID, UserSpeakState.Waiting, UserSpeakState.WaitingWF, UserSpeakState.WaitingAV);

                user ??= _usersService.GetUserByMicrophone(e.MicrophoneID);

                if (user == null)
                {
                    _logger.LogWarning($"Nie znaleziono użytkownika dla mikrofonu {e.MicrophoneID} przerywam działanie.");
                    return;
                }

                _usersService.UpdateUserSpeakState(user.Uid, UserSpeakState.Speaking);
                _usersService.ReleaseUserRequestVoice(user.Uid);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Microphone_RequsetOpenMicrophone({e.MicrophoneID})");
            }
        }

        /// <summary>
        /// Reacts to a desk microphone closing. It withdraws the user from the session when needed,
        /// then resets the local state. Microphone_CharimanRequestAllOff also calls it directly.
        /// </summary>
        private async void Microphone_RequestCloseMicrophone(object? sender, RequestCloseMicrophoneArgs e)
        {
            try
            {
                if (_mainModel.WorkMode != WorkMode.Integration)
                    return;

                _logger.LogTrace($"Microphone_RequestCloseMicrophone({e.MicrophoneID})");
                // The user speaking on this microphone is preferred over others sharing the desk.
                var user = _usersService.GetUserByMicrophone(e.MicrophoneID, UserSpeakState.Speaking);
                user ??= _usersService.GetUserByMicrophone(e.MicrophoneID);

                if (user == null)
                {
                    _logger.LogWarning($"Nie znaleziono użytkownika dla mikrofonu {e.MicrophoneID} przerywam działanie.");
                    return;
                }

                // Priority microphones never enter the session queue, and an Idle user has nothing
                // to withdraw, so a Resignation is sent only outside those two cases. Its result
                // is not checked.
                if (!_microphoneService.IsPiority(e.MicrophoneID) && user.UserSpeakState != UserSpeakState.Idle)
                {
                    bool result = await _ralreRoClient.SetDisscus(user.Uid, DiscussionStatus.Resignation);
                }

                // The state is reset even when the session call above was skipped, so a closed
                // microphone always leaves its user Idle and without a pending voice request.
                _usersService.UpdateUserSpeakState(user.Uid, UserSpeakState.Idle);
                _usersService.ReleaseUserRequestVoice(user.Uid);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Microphone_RequestCloseMicrophone({e.MicrophoneID})");
            }
        }

        /// <summary>
        /// Applies a session queue change for one user to the desks. Waiting reflects the queue
        /// type in the user state, Speak and SpeakWithPriority switch the microphone on, AfterSpeak
        /// switches it off, and Idle resets the state. Every step is refused outside Apply mode,
        /// while a vote runs, or when the device link is not Ready.
        /// </summary>
        private async void ralreRo_DiscussionListChanged(object? sender, DiscussionListChangedArgs e)
        {
            try
            {
                if (_mainModel.WorkMode != WorkMode.Integration)
                    return;

                // Session-driven microphone control runs only in Apply mode. In other modes
                // delegates switch their own microphones.
                if (_appSetting.VirtualApplicationMode != Telmelor.Library.Models.ConferenceMode.Apply)
                {
                    _logger.LogTrace($"Integracja w wirtualnym trybie {_appSetting.VirtualApplicationMode}");
                    return;
                }

                _logger.LogTrace($"ralreRo_DiscussionListChanged({e.UserId}, {e.State})");
                // Microphones can only be switched while the device connection reports Ready. In
                // any other state the event is dropped with a warning.
                if (_mainModel.ApplicationComponentStatus.TelmelorStatus != ApplicationComponentState.Ready)
                {
                    _logger.LogWarning($"Nie można sterować mikrofonami. Aktualny stan aplikacji połączenia z telmeloriem {_mainModel.ApplicationComponentStatus.TelmelorStatus}, wymagany {ApplicationComponentState.Ready}");
                    return;
                }

                if (_mainModel.Voting.Mode != VotingMode.Idle)
                {
                    _logger.LogWarning("Otrzymano zmianę na liście dyskutantów, jednak trwa głosowanie - odrzucam");
                    return;
                }

                UserViewModel? user = _usersService.GetUserByUid(e.UserId);
                if (user == null)
                {
                    _logger.LogWarning($"Nie znaleziono użytkownika o ID = {e.UserId}, przerywam działanie.");
                    return;
                }

                // Zero means no microphone. The switch below then sets states directly instead of
                // driving hardware.
                int microphoneId = _usersService.GetMicrophoneByUserUid(e.UserId);
                if (microphoneId != 0)
                {
                    _logger.LogTrace($"Dla użytkownika {user.ToString()} mikrofon -> {microphoneId}");
                }
                else
                {
                    _logger.LogWarning("Nie znalezionio mikrofonu dla " + user.ToString() + ". Dalsza symulacja");
                }

                switch (e.State)
                {
                    case ralreRo.WebSocketClient.Enums.DiscussState.Waiting:
                        {
                            // The socket event carries only the state, so the full queue is
                            // fetched to learn which kind of request this user made.
                            var discussionItem = await GeteSesjaDiscusstionItemByUser(e.UserId);
                            // In Apply mode a delegate who is already speaking keeps the floor,
                            // and a later Waiting entry from the session does not demote them.
                            if (user.UserSpeakState == UserSpeakState.Speaking && _appSetting.VirtualApplicationMode == Telmelor.Library.Models.ConferenceMode.Apply)
                            {
                                _logger.LogWarning($"Uzytkownik {user} już mówi (potencjalnie włączony mikrofon). Ominięto przejście w tryb czekania");
                                break;
                            }

                            // Null means the user was not found in the fetched list. Plain Waiting
                            // is used then.
                            if (discussionItem == null)
                            {
                                _logger.LogWarning($"Błąd przy pobieraniu aktualnej listy oczekujących do zabrania głosu. Ustalam wartość domyślna {UserSpeakState.Waiting}");
                                _usersService.UpdateUserSpeakState(e.UserId, UserSpeakState.Waiting);
                            }
                            else
                            {
                                // The queue type maps back the way the button handlers sent it
                                // (WaitingAV as AdVocem, WaitingWF as FormalApplication), so a
                                // second press of the same button withdraws. Any other type,
                                // including plain Waiting, maps to Waiting.
                                UserSpeakState userSpeakState = discussionItem.Type switch
                                {
                                    DiscussionStatus.FormalApplication => UserSpeakState.WaitingWF,
                                    DiscussionStatus.AdVocem => UserSpeakState.WaitingAV,
                                    _ => UserSpeakState.Waiting
                                };
                                _logger.LogInformation($"Dla użytkownika {user} opracowano stan oczekiwania: {userSpeakState}");
                                _usersService.UpdateUserSpeakState(e.UserId, userSpeakState);
                            }
                            // The desk request on this microphone is rejected once the session
                            // holds the entry. A user without a microphone has no desk to notify.
                            if (microphoneId != 0)
                            {
                                _telmelor.RejectRequest(microphoneId);
                            }
                            break;
                        }
                    case ralreRo.WebSocketClient.Enums.DiscussState.Speak:
                        {
                            // The user is first marked Waiting and flagged as requesting voice.
                            // UserMicOn then switches the microphone on, or sets Speaking directly
                            // for a user without one.
                            _usersService.UpdateUserSpeakState(e.UserId, UserSpeakState.Waiting);
                            _usersService.SetUserRequestVoice(e.UserId);
                            UserMicOn(microphoneId, e.UserId);
                            break;
                        }
                    case ralreRo.WebSocketClient.Enums.DiscussState.SpeakWithPriority:
                        {
                            // Priority speakers skip the Waiting step. The voice-request flag is
                            // still set inside UserMicOn.
                            UserMicOn(microphoneId, e.UserId);
                            break;
                        }
                    case ralreRo.WebSocketClient.Enums.DiscussState.AfterSpeak:
                        {
                            // The chairman's microphone is left as it is after speaking. For
                            // everyone else, switching the microphone off leaves the state change
                            // to the close handling. A user without a microphone is set Idle here
                            // instead.
                            if (!_usersService.IsUserIsChairman(e.UserId))
                            {
                                if (microphoneId != 0)
                                {
                                    _telmelor.TurnMicrophoneOff(microphoneId);
                                }
                                else
                                {
                                    _usersService.UpdateUserSpeakState(e.UserId, UserSpeakState.Idle);
                                }
                            }
                            break;
                        }
                    case ralreRo.WebSocketClient.Enums.DiscussState.Idle:
                        {
                            _usersService.UpdateUserSpeakState(e.UserId, UserSpeakState.Idle);
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"ralreRo_DiscussionListChanged({e.UserId}, {e.State})");
            }
        }

        /// <summary>
        /// Gives the floor to one user. It flags their voice request, then switches their
        /// microphone on, or sets Speaking directly when the microphone is 0. In Apply mode it also
        /// silences every other non-chairman, non-priority speaker.
        /// </summary>
        private void UserMicOn(int microphoneId, int userId)
        {
            _usersService.SetUserRequestVoice(userId);
            if (microphoneId != 0)
            {
                _telmelor.TurnMicrophoneOn(microphoneId);
            }
            else
            {
                _usersService.UpdateUserSpeakState(userId, UserSpeakState.Speaking);
            }

            if (_appSetting.VirtualApplicationMode == Telmelor.Library.Models.ConferenceMode.Apply)
            {
                // In Apply mode only one non-chairman, non-priority delegate speaks at a time.
                // Everyone else who is speaking is switched off.
                var userSpeakingList = _usersService.GetAllSpeakingUsersThatNotChairmanAndNoPiority().Where((item) => item.Uid != userId);
                // Both the filter above and the switch-off loop below use user Uid. Only this log
                // line lists the users' Id values.
                _logger.LogTrace("Wyłączenie użytkowników " + string.Join(",", userSpeakingList.Select((item)=> item.Id).ToList()) );
                foreach (var user in userSpeakingList)
                {
                    // The microphone is picked the same way as in the chairman's all-off: under
                    // NFC the logged-in microphone if it is non-zero, and the seat otherwise.
                    var microphone = _appSetting.IsNFC ? user.LoggedMicID != 0 ? user.LoggedMicID : user.Seat : user.Seat;
                    // Users can share one desk. If another speaker's microphone is the one just
                    // switched on, only their state is reset, because switching it off would cut
                    // the new speaker. Example: A gets the floor on seat 7 while B on seat 7 is
                    // Speaking, so B goes Idle and seat 7 stays on.
                    if (microphone == microphoneId)
                    {
                        _usersService.UpdateUserSpeakState(user.Uid, UserSpeakState.Idle);
                    }
                    else
                        _telmelor.TurnMicrophoneOff(microphone);
                }
            }
        }

        /// <summary>
        /// The desk's end-talk button closes the floor for a Speaking user and withdraws them from
        /// the session. It is refused while a vote runs.
        /// </summary>
        private async void Telmelor_RequestEndTalk(object? sender, RequestEndTalkArgs e)
        {
            try
            {
                if (_mainModel.WorkMode != WorkMode.Integration)
                    return;

                _logger.LogTrace($"Otrzymano RequestEndTalk dla ID = {e.MicrophoneID}");
                if (_mainModel.Voting.Mode != VotingMode.Idle)
                {
                    _logger.LogWarning("Trwa głosowanie, odrzucam zdarzenie");
                    return;
                }

                UserViewModel? user = _usersService.GetUserByMicrophone(e.MicrophoneID);
                if (user == null)
                {
                    _logger.LogWarning($"Nie znaleziono użytkownika dla mikrofonu {e.MicrophoneID}");
                    return;
                }

                // A press is ignored unless the user is Speaking. The microphone is switched off
                // first, then the state is reset, the session is told, and the voice request is
                // released.
                if (user.UserSpeakState == UserSpeakState.Speaking)
                {
                    _telmelor.TurnMicrophoneOff(e.MicrophoneID);
                    _usersService.UpdateUserSpeakState(user.Uid, UserSpeakState.Idle);
                    await _ralreRoClient.SetDisscus(user.Uid, DiscussionStatus.Resignation);
                    _usersService.ReleaseUserRequestVoice(user.Uid);
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Telmelor_RequestEndTalk ID = {e.MicrophoneID}");
            }
        }

        /// <summary>
        /// The desk's request-to-speak button. It either opens the microphone at once, applies to
        /// the session queue, or withdraws an existing request, depending on mode, microphone
        /// priority and the user's state.
        /// </summary>
        private async void Telmelor_RequestVoice(object? sender, RequestVoiceArgs e)
        {
            try
            {

                if (_mainModel.WorkMode != WorkMode.Integration)
                    return;

                _logger.LogTrace($"Otrzymano RequestVoice dla ID = {e.MicrophoneID}");

                if (_mainModel.Voting.Mode != VotingMode.Idle)
                {
                    _notificationService.Error(_languageSwitcher.GetTransalte("ErrorDiscussionVotingInProgressTitle"),
                                               string.Format(_languageSwitcher.GetTransalte("ErrorDiscussionVotingInProgressBody"), e.MicrophoneID));

                    _logger.LogWarning("Trwa głosowanie, odrzucam zdarzenie");
                    _telmelor.RejectRequest(e.MicrophoneID);
                    return;
                }

                // Priority microphones, and every microphone in Open mode, open at once without
                // going through the session queue.
                if (_microphoneService.IsPiority(e.MicrophoneID) || _appSetting.VirtualApplicationMode == Telmelor.Library.Models.ConferenceMode.Open)
                {
                    _logger.LogTrace($"Mikrofon {e.MicrophoneID} jest oznaczony jako mikrofon z piorytetem lub jest tryb {_appSetting.VirtualApplicationMode} -> włączam");
                    _telmelor.TurnMicrophoneOn(e.MicrophoneID);
                    return;
                }

                // Users that are queued or speaking are preferred over others sharing the desk.
                // When no user matches at all, the desk's waiting is cancelled instead of
                // rejected.
                UserViewModel? user = _usersService.GetUserByMicrophone(e.MicrophoneID, UserSpeakState.Waiting, UserSpeakState.WaitingAV, UserSpeakState.WaitingWF, UserSpeakState.Speaking);
                if (user == null)
                    user = _usersService.GetUserByMicrophone(e.MicrophoneID);

                if (user == null)
                {
                    _logger.LogWarning($"Nie znaleziono użytkownika dla mikrofonu {e.MicrophoneID}");
                    _telmelor.CancelWaiting(e.MicrophoneID);
                    return;
                }


                // An Idle user applies. Any other state, whether queued or speaking, resigns, so
                // the same button both applies and withdraws.
                if (user.UserSpeakState == UserSpeakState.Idle)
                {
                    if (!_appSetting.AllowApplicationFromMic)
                    {
                        _logger.LogTrace($"Nie można zgłasząć się z pulpitów");
                        _telmelor.RejectRequest(e.MicrophoneID);
                        return;
                    }

                    bool result = await _ralreRoClient.SetDisscus(user.Uid, DiscussionStatus.RequestVoice);

                    // Waiting is set only when the session accepts. Otherwise the user stays Idle.
                    if (result)
                    {
                        _usersService.UpdateUserSpeakState(user.Uid, UserSpeakState.Waiting);
                    }
                    
                    
                }
                else
                {
                    if (!_appSetting.AllowResignation)
                    {
                        _logger.LogTrace($"Nie można rezygnować ze zgłoszenia z pulpitów");
                        _telmelor.RejectRequest(e.MicrophoneID);
                        return;
                    }

                    bool result = await _ralreRoClient.SetDisscus(user.Uid, DiscussionStatus.Resignation);

                    _usersService.UpdateUserSpeakState(user.Uid, UserSpeakState.Idle);
                    _usersService.ReleaseUserRequestVoice(user.Uid);
                }

                // Whichever branch ran, the desk request is rejected, so the press itself does not
                // open the microphone. Opening comes later, when the session's Speak event reaches
                // ralreRo_DiscussionListChanged.
                _telmelor.RejectRequest(e.MicrophoneID);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Telmelor_RequestVoice ID = {e.MicrophoneID}");
            }
        }

        /// <summary>
        /// Fetches the whole queue on every call and returns the first entry whose Id equals
        /// userId. When none does, FirstOrDefault returns null despite the non-nullable return
        /// type. Entries with a null Id never match.
        /// </summary>
        private async Task<ralreRo.Rest.Client.Models.DiscustionItem> GeteSesjaDiscusstionItemByUser(int userId)
        {
            IEnumerable<ralreRo.Rest.Client.Models.DiscustionItem> discussionItems = await _ralreRoClient.GetDisscus();
            return discussionItems.FirstOrDefault((item) => item.Id == userId);
        }
    }
}
