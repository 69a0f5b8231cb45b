/*
 * Runs the voting flow between commands from the ralreRo WebSocket and the Telmelor conference
 * device, keeping the current vote in the shared MainModel.Voting. A start request switches off
 * the microphones of speaking non-chairmen, resets user vote states, stores the vote id and mode,
 * and enables voting on the device. Vote presses from device microphones pass a series of checks,
 * are mapped to an answer and handed to IVoteSenderService. A result or cancel request clears the
 * vote id and vote states and shows results on the device. The vote is then withdrawn at once, or
 * after a one-shot timer when results are to be shown. Device and WebSocket handlers return early
 * unless WorkMode is Integration, and exceptions inside them are caught and logged.
 */
using ralreRo.Rest.Client.Enums;
using ralreRo.WebSocketClient.Interface;
using Microsoft.Extensions.Logging;
using SysTimer = System.Timers.Timer;

using Telmelor.Library.Event.Device.Args;
using Telmelor.Library.Event.Voting.Args;
using Telmelor.Library.Interfaces;
using Telmelor.Library.Models;

using ralreRo.WebSocketClient.Events.Args;
using ConferenceIntegration.Enums;
using ConferenceIntegration.Helpers.Global;
using ConferenceIntegration.Models.Global;
using ConferenceIntegration.Models.Setting;
using ConferenceIntegration.Models.User;
using ConferenceIntegration.Services.Interfaces;

namespace ConferenceIntegration.Services
{
    class VotingService : IVotingService
    {
        /// <summary>
        /// Seconds that voting results stay shown on the device before the vote is withdrawn;
        /// converted to milliseconds for the timer.
        /// </summary>
        const int MicrophoneVotingDisplayDelay = 10;

        private readonly ILogger<VotingService> _logger;
        private readonly IeSesjaWSClient _ralreRoWebSocket;
        private readonly ITelmelorDevice _telmelor;
        private readonly IVoteSenderService _voteSenderService;
        private readonly IUsersService _usersService;
        private readonly IMicrophoneService _microphoneService;
        private readonly IVotingMapperService _votingMapperService;
        private readonly MainModel _mainModel;
        private readonly AppSetting _appSettings;
        private readonly SysTimer _votingResultDisplayTimer;

        public VotingService(ILogger<VotingService> logger,
            IeSesjaWSClient ralreRoWebSocket,
            ITelmelorDevice telmelor,
            IVoteSenderService voteSenderService,
            IUsersService usersService,
            MainModel mainModel,
            AppSetting appSettings,
            IMicrophoneService microphoneService,
            IVotingMapperService votingMapperService)
        {
            _logger = logger;
            _ralreRoWebSocket = ralreRoWebSocket;
            _telmelor = telmelor;
            _voteSenderService = voteSenderService;
            _usersService = usersService;
            _mainModel = mainModel;
            _appSettings = appSettings;
            _microphoneService = microphoneService;
            _votingMapperService = votingMapperService;

            // One-shot timer: AutoReset false makes it fire once per Start, and it begins
            // disabled, so nothing happens until a result request starts it.
            _votingResultDisplayTimer = new SysTimer
            {
                Interval = TimeSpan.FromSeconds(MicrophoneVotingDisplayDelay).TotalMilliseconds,
                Enabled = false,
                AutoReset = false
            };
            _votingResultDisplayTimer.Elapsed += MicrophoneVotingResult_Elapsed;


            // Subscriptions are made here, so the handlers are live as soon as the service is
            // built; Init only logs.
            _ralreRoWebSocket.Events.VoteStartRequest += ralreRo_VoteStartRequest;
            _ralreRoWebSocket.Events.VoteResultRequest += ralreRo_VoteResultRequest;
            _ralreRoWebSocket.Events.VoteCancelRequest += ralreRo_VoteCancelRequest;

            _telmelor.Events.Voting.VoteResult += Telmelor_VoteResult;
            _telmelor.Events.Voting.VoteEnabled += Telmelor_VoteEnabled;
            _telmelor.Events.Voting.VoteDisabled += Telmelor_VoteDisabled;
            _telmelor.Events.Device.DeviceReady += Device_DeviceReady;
        }


        #region Init and finish methods

        public void Init()
        {
            _logger.LogTrace($"{GetType().Name} zainicjalizowana");
        }

        #endregion


        #region Telmelor system methods

        /// <summary>
        /// As an async void handler it returns to the event source at the await. After 500 ms,
        /// InitializeDeviceVoting configures microphone voting and catches its own exceptions.
        /// </summary>
        private async void Device_DeviceReady(object? sender, DeviceReadyArgs e)
        {
            if (_mainModel.WorkMode != WorkMode.Integration)
            {
                return;
            }
            await Task.Delay(500);
            InitializeDeviceVoting();
        }

        /// <summary>
        /// Fires once, MicrophoneVotingDisplayDelay seconds after a result request when
        /// ShowVotingResults is set. System.Timers.Timer raises Elapsed on a thread-pool thread, so
        /// the Mode change and its PropertyChanged notifications come from that thread.
        /// </summary>
        private void MicrophoneVotingResult_Elapsed(object? sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                _mainModel.Voting.Mode = VotingMode.Idle;
                _telmelor.WithdrawVoteIntoMeeting();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, nameof(MicrophoneVotingResult_Elapsed));
            }
        }

        private void InitializeDeviceVoting()
        {
            try
            {
                if (!_appSettings.SupportVoting)
                {
                    _logger.LogWarning("Integracja nie obsługuje głosowań");
                    return;
                }

                // Both microphone lists come from IMicrophoneService, and enabling is sent before
                // disabling.
                _telmelor.EnableVoteOnMicrophones(_microphoneService.GetMicrophoneToEnableVoting());
                _telmelor.DisableVoteOnMicrophones(_microphoneService.GetMicrophoneToDisableVoting());
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, nameof(InitializeDeviceVoting));
            }
        }

        private void Telmelor_VoteDisabled(object? sender, VoteDisabledArgs e)
        {
            try
            {
                if (_mainModel.WorkMode != WorkMode.Integration)
                {
                    return;
                }
                // Keeps IMicrophoneService in step with the device for the reported microphone:
                // false here, true in Telmelor_VoteEnabled.
                _microphoneService.UpdateMicrophoneVoteDevotionStatus(e.MicrophoneID, false);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Voting_VoteDisabled {e.MicrophoneID}");
            }
        }

        private void Telmelor_VoteEnabled(object? sender, VoteEnabledArgs e)
        {
            try
            {
                if (_mainModel.WorkMode != WorkMode.Integration)
                {
                    return;
                }
                _microphoneService.UpdateMicrophoneVoteDevotionStatus(e.MicrophoneID, true);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Voting_VoteDisabled {e.MicrophoneID}");
            }
        }

        /// <summary>
        /// The guards run in this order: work mode, an active vote (Mode not Idle), SupportVoting,
        /// the microphone's voting support, a user bound to the microphone, and the change-vote
        /// block. The first guard that fails drops the press with a log entry. Map can throw for an
        /// unmapped result; the catch logs it and nothing is sent.
        /// </summary>
        private void Telmelor_VoteResult(object? sender, VoteResultArgs e)
        {
            try
            {
                if (_mainModel.WorkMode != WorkMode.Integration)
                {
                    return;
                }

                if (_mainModel.Voting.Mode == VotingMode.Idle)
                {
                    _logger.LogWarning("Otrzymano wynik głosowania, ale głosowanie eSesji nie jest uruchomione");
                    return;
                }
                if (!_appSettings.SupportVoting)
                {
                    _logger.LogWarning("Integracja nie obsługuje głosowań");
                    return;
                }
                _logger.LogTrace("Otrzymano wynik głosowania " + Dumper.Dump(e));
                if (!_microphoneService.IsVoting(e.MicrophoneID))
                {
                    _logger.LogWarning($"Otrzymano wynik głosowania z mikrofonu jednak mikrofon ID = {e.MicrophoneID} nie wspiera głosowania");
                    return;
                }

                var user = _usersService.GetUserByMicrophone(e.MicrophoneID);
                if (user == null)
                {
                    _logger.LogWarning($"Nie znaleziono użytkownika");
                    return;
                }

                // UserVoteState becomes Voted only after VoteSenderService gets a successful
                // reply, so this block applies from that point on.
                if (_appSettings.BlockChangeVote
                    && user.UserVoteState == UserVoteState.Voted)
                {
                    _logger.LogWarning($"Użytkownik {user.Uid} próbował zmienić oddany głos, zmiana zablokowana");
                    return;
                }

                var voteValue = _votingMapperService.Map(e.VoteResult);
                // The vote id is read at the time of the press; SendVote returns at once and
                // retries in the background.
                _voteSenderService.SendVote(user.Uid, _mainModel.Voting.Id, voteValue);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"{nameof(Telmelor_VoteResult)}");
            }
        }

        #endregion

        #region ralreRo WebSocket methods

        private void ralreRo_VoteCancelRequest(object? sender, VoteCancelRequestArgs e)
        {
            try
            {
                if (_mainModel.WorkMode != WorkMode.Integration)
                {
                    return;
                }
                if (!_appSettings.SupportVoting)
                {
                    _logger.LogWarning("Integracja nie obsługuje głosowań");
                    return;
                }

                // Cancel clears vote states, sets Id to -1 and Mode to Idle at once, then has the
                // device show results and withdraw the vote. The display timer is not used here.
                _usersService.ResetAllUserVoteState();

                _mainModel.Voting.Id = -1;
                _mainModel.Voting.Mode = VotingMode.Idle;
                _telmelor.VotingResults();
                _telmelor.WithdrawVoteIntoMeeting();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"{nameof(Telmelor_VoteResult)}");
            }
        }
        private void ralreRo_VoteResultRequest(object? sender, VoteResultRequestArgs e)
        {
            try
            {
                if (_mainModel.WorkMode != WorkMode.Integration)
                {
                    return;
                }
                if (!_appSettings.SupportVoting)
                {
                    _logger.LogWarning("Integracja nie obsługuje głosowań");
                    return;
                }

                // Id becomes -1 at once, but Mode keeps its value until the vote is withdrawn, so
                // IsVotingEnabled stays true while results are displayed.
                _mainModel.Voting.Id = -1;
                _telmelor.VotingResults();
                _usersService.ResetAllUserVoteState();

                if (_appSettings.ShowVotingResults)
                {
                    // Results stay on the device for 10 s, after which
                    // MicrophoneVotingResult_Elapsed sets Idle and withdraws the vote. Without
                    // ShowVotingResults, the same two steps run immediately.
                    _votingResultDisplayTimer.Enabled = true;
                    _votingResultDisplayTimer.Start();
                }
                else
                {
                    _mainModel.Voting.Mode = VotingMode.Idle;
                    _telmelor.WithdrawVoteIntoMeeting();
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"{nameof(Telmelor_VoteResult)}");
            }
        }
        private void ralreRo_VoteStartRequest(object? sender, VoteStartRequestArgs e)
        {
            try
            {
                if (_mainModel.WorkMode != WorkMode.Integration)
                {
                    return;
                }

                if (!_appSettings.SupportVoting)
                {
                    _logger.LogWarning("Integracja nie obsługuje głosowań");
                    return;
                }
                // A presence check is refused when CheckSignIn is off, while an ordinary vote
                // needs only SupportVoting.
                if (e.IsCheckPresent
                    && !_appSettings.CheckSignIn)
                {
                    _logger.LogWarning("Integracja nie obsługuje sprawdzania obecności");
                    return;
                }

                // Speaking participants other than chairmen have their microphones switched off
                // before voting opens. ToList takes a snapshot, so speak-state changes during the
                // loop do not alter the sequence being iterated.
                var speakingNonChairmen = _usersService.GetUsersThanNotChairman().Where(item => item.UserSpeakState == UserSpeakState.Speaking).ToList();
                foreach (UserViewModel user in speakingNonChairmen)
                {
                    // With NFC, a logged-in user's microphone is LoggedMicID. Otherwise, and
                    // always without NFC, the seat number is used as the microphone id.
                    if(_appSettings.IsNFC)
                        {
                        if(user.Login)
                        {
                            _telmelor.TurnMicrophoneOff(user.LoggedMicID);
                        }
                        else
                        {
                            _telmelor.TurnMicrophoneOff(user.Seat);
                        }
                    }
                    else
                    {
                        _telmelor.TurnMicrophoneOff(user.Seat);
                    }
                }

                _usersService.ResetAllUserVoteState();

                // Stopping the timer first keeps a pending results timeout from an earlier vote
                // from setting this new vote back to Idle and withdrawing it.
                _votingResultDisplayTimer.Stop();
                _mainModel.Voting.Id = e.VoteID;
                // Check-present requests become SignIn, which makes VotingMapperService map every
                // press to Yes. The device is set to VoteMode.Vote in both cases.
                _mainModel.Voting.Mode = e.IsCheckPresent ? VotingMode.SignIn : VotingMode.Voting;
                _telmelor.SetVoteMode(VoteMode.Vote);
                _telmelor.EnableVotes();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"{nameof(Telmelor_VoteResult)}");
            }
        }

        #endregion
    }
}
