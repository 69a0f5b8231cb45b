/*
 * Runs a test mode for conference microphones: while the shared model's WorkMode is Test, device
 * events (NFC card read or eject, microphone requests, vote results) set flags on per-microphone
 * test items. Public methods let the caller drive a test vote and the indicator lights. The
 * constructor subscribes to both the model and the device. Changing WorkMode rebuilds the test
 * item list from the microphone list. Event-driven item updates run on the WPF dispatcher and
 * locate items through GetIndex, whose exception for an unknown microphone each handler catches
 * and logs.
 */
using ConferenceIntegration.Enums;
using ConferenceIntegration.Models.Global;
using ConferenceIntegration.Models.Test;
using ConferenceIntegration.Services.Interfaces;
using Microsoft.Extensions.Logging;
using System;
using System.Linq;
using System.Windows;
using Telmelor.Library.Event.Microphone.Args;
using Telmelor.Library.Event.NFC.Args;
using Telmelor.Library.Event.Voting.Args;
using Telmelor.Library.Interfaces;

namespace ConferenceIntegration.Services
{
    /// <see cref="ITestService"/>
    internal class TestService : ITestService
    {
        private readonly ILogger<TestService> _logger;
        private readonly ITelmelorDevice _device;
        private readonly IVotingMapperService _mapperService;
        private readonly IMicrophoneService _microphoneService;
        /// <summary>
        /// Shared application model: its WorkMode gates each device event handler, and Test.Items
        /// holds one entry per microphone while in test mode.
        /// </summary>
        private readonly MainModel _mainModel;

        public TestService(ILogger<TestService> logger, ITelmelorDevice device, MainModel mainModel, IVotingMapperService mapperService, IMicrophoneService microphoneService)
        {
            _logger = logger;
            _device = device;
            _mainModel = mainModel;
            _mapperService = mapperService;
            _microphoneService = microphoneService;

            // Subscribing here means that any later WorkMode change rebuilds Test.Items through
            // ToggleWorkMode.
            _mainModel.PropertyChanged += _mainModel_PropertyChanged;

            _device.Events.Voting.VoteResult += Voting_VoteResult;
            _device.Events.Microphone.RequsetOpenMicrophone += Microphone_RequsetOpenMicrophone;
            _device.Events.Microphone.RequestVoice += Microphone_RequestVoice;
            _device.Events.Microphone.AdVocem += Microphone_AdVocem;
            _device.Events.Microphone.FormalApplication += Microphone_FormalApplication;
            _device.Events.Nfc.RequestNFCLogin += Nfc_RequestNFCLogin;
            _device.Events.Nfc.RequestNFCEjected += Nfc_RequestNFCEjected;
        }

        private void Nfc_RequestNFCEjected(object? sender, RequestNFCEjectedArgs e)
        {
            if (_mainModel.WorkMode != WorkMode.Test) return;
            // Ejection is only acted on for microphones that the microphone service reports as
            // having an NFC slot type; the login handler has no such check.
            if (!_microphoneService.HasNfcSlotType(e.MicrophoneId)) return;
            // Invoke is synchronous, so the raising thread waits until the item is marked and the
            // logout call has finished on the UI thread.
            Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
            {
                try
                {
                    // The flag is set before logout, so if no item matches the id, GetIndex
                    // throws, logout is skipped and the error is logged.
                    _mainModel.Test.Items[GetIndex(e.MicrophoneId)].NfcCardStatus = TestModeNfcStatus.Ejected;
                    _device.LogoutMicrophone(e.MicrophoneId);
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "Cannot toggle work mode");
                }
            }));
        }

        private void Nfc_RequestNFCLogin(object? sender, RequestNFCLoginArgs e)
        {
            if (_mainModel.WorkMode != WorkMode.Test) return;

            Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
            {
                try
                {
                    // Same order as ejection: the card is marked as read first, then the
                    // microphone is logged in, so an unknown id skips the login.
                    _mainModel.Test.Items[GetIndex(e.Microphone)].NfcCardStatus = TestModeNfcStatus.Readed;
                    _device.LoginMicrophone(e.Microphone);
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "Cannot toggle work mode");
                }
            }));
        }
        private void Microphone_FormalApplication(object? sender, RequestFormalApplicationArgs e)
        {
            if (_mainModel.WorkMode != WorkMode.Test) return;

            Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
            {
                try
                {
                    // Only the test flag is set here; the device is not commanded.
                    _mainModel.Test.Items[GetIndex(e.MicrophoneId)].IsReceiveWf = true;
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "Cannot toggle work mode");
                }
            }));
        }
        private void Microphone_AdVocem(object? sender, RequestAdVocemArgs e)
        {
            if (_mainModel.WorkMode != WorkMode.Test) return;

            Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
            {
                try
                {
                    _mainModel.Test.Items[GetIndex(e.MicrophoneId)].IsReceiveAv = true;
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "Cannot toggle work mode");
                }
            }));
        }

        private void Microphone_RequestVoice(object? sender, RequestVoiceArgs e)
        {
            if (_mainModel.WorkMode != WorkMode.Test) return;

            Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
            {
                try
                {
                    // The pending request is rejected and the microphone switched on directly. No
                    // item flag is set and GetIndex is not used, so this also works for
                    // microphones missing from Test.Items.
                    _device.RejectRequest(e.MicrophoneID);
                    _device.TurnMicrophoneOn(e.MicrophoneID);
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "Cannot toggle work mode");
                }
            }));
        }

        private void Microphone_RequsetOpenMicrophone(object? sender, RequestOpenMicrophoneArgs e)
        {
            if (_mainModel.WorkMode != WorkMode.Test) return;

            Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
            {
                try
                {
                    // The microphone is switched off before its item is flagged. If the id is
                    // unknown, the device call has already happened and only the flag is lost.
                    _device.TurnMicrophoneOff(e.MicrophoneID);
                    _mainModel.Test.Items[GetIndex(e.MicrophoneID)].IsReceiveOpenMic = true;
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "Cannot toggle work mode");
                }
            }));
        }

        private void Voting_VoteResult(object? _, VoteResultArgs e)
        {
            if (_mainModel.WorkMode != WorkMode.Test) return;
            // The device result is translated into a VoteAnswer, which UpdateMicVoteStatus then
            // turns into an item flag.
            UpdateMicVoteStatus(e.MicrophoneID, _mapperService.Map(e.VoteResult));
        }

        private void _mainModel_PropertyChanged(object? _, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The match ignores case. A null PropertyName yields false through the
            // null-coalescing, so it does not trigger a rebuild.
            if (e.PropertyName?.Equals(nameof(MainModel.WorkMode), StringComparison.OrdinalIgnoreCase) ?? false)
            {
                ToggleWorkMode();
            }
        }

        public void Init()
        {
            // Only writes a trace entry; all subscriptions are already made in the constructor.
            _logger.LogTrace($"{GetType().Name} zainicjalizowana");
        }

        private void ToggleWorkMode()
        {
            Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
            {
                try
                {
                    // The list is replaced, not cleared, so all earlier flags are dropped. When
                    // leaving Test mode it stays empty.
                    _mainModel.Test.Items = new();
                    if (_mainModel.WorkMode == WorkMode.Test)
                    {
                        // Index is the position in the microphone list; for example, microphones
                        // 12, 7 and 30 get indexes 0, 1 and 2. A duplicated microphone id yields
                        // two items, and GetIndex finds the first.
                        int index = 0;
                        foreach (var item in _mainModel.Microphone.MicrophoneItems)
                        {
                            _mainModel.Test.Items.Add(new()
                            {
                                Id = item.MicrophoneID,
                                Index = index
                            });
                            index++;
                        }
                    }
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "Cannot toggle work mode");
                }
            }));
        }

        private void UpdateMicVoteStatus(int microphoneId, ralreRo.Rest.Client.Enums.VoteAnswer voteAnswer)
        {
            Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
            {
                try
                {
                    var microItemIndex = GetIndex(microphoneId);
                    // Answers other than Yes, No and Abstain leave the item unchanged. Flags are
                    // only ever set, and a new list is needed to reset them.
                    switch (voteAnswer)
                    {
                        case ralreRo.Rest.Client.Enums.VoteAnswer.Yes:
                            _mainModel.Test.Items[microItemIndex].IsYesVoteArrive = true;
                            break;
                        case ralreRo.Rest.Client.Enums.VoteAnswer.No:
                            _mainModel.Test.Items[microItemIndex].IsNoVoteArrive = true;
                            break;
                        case ralreRo.Rest.Client.Enums.VoteAnswer.Abstain:
                            _mainModel.Test.Items[microItemIndex].IsAbstainVoteArrive = true;
                            break;
                    }
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "Cannot toggle work mode");
                }
            }));
        }

        private int GetIndex(int microphoneId)
        {
            // FirstOrDefault finds the first item with the id and IndexOf returns its position. If
            // nothing matches, the throw propagates to the calling handler's catch.
            return _mainModel.Test.Items.IndexOf(_mainModel.Test.Items.FirstOrDefault(item => item.Id == microphoneId) ?? throw new ArgumentNullException("Cannot get item of null entry"));
        }

        /// <see cref="ITestService.ToogleVoting"/>
        public void ToogleVoting()
        {
            try
            {
                if (_mainModel.WorkMode != WorkMode.Test) return;
                // A second call while voting ends the test vote: results are requested, the vote
                // is withdrawn and the mode returns to Discussion.
                if (_mainModel.Test.Mode == TestMode.Voting)
                {
                    _device.VotingResults();
                    _device.WithdrawVoteIntoMeeting();
                    _mainModel.Test.Mode = TestMode.Discussion;
                    return;
                }

                // Voting is enabled for each distinct id in the microphone list rather than
                // Test.Items. The vote mode is set next, and votes are enabled last.
                _device.EnableVoteOnMicrophones(_mainModel.Microphone.MicrophoneItems.Select(item => item.MicrophoneID).Distinct());
                _device.SetVoteMode(Telmelor.Library.Models.VoteMode.WithDateTime);
                _device.EnableVotes();

                // Mode changes only after every device call succeeds. If one throws, the mode
                // keeps its previous value and the error is logged.
                _mainModel.Test.Mode = TestMode.Voting;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Cannot toogle voting");
            }
        }

        /// <see cref="ITestService.TurnOnRedDiod"/>
        public void TurnOnRedDiod(int micId)
        {
            // Outside test mode the call is ignored. The same applies to the green and off
            // variants below.
            if (_mainModel.WorkMode != WorkMode.Test) return;
            _device.IndicatorRedTurnOn(micId);
        }

        /// <see cref="ITestService.TurnOnGreenDiod(int)"/>
        public void TurnOnGreenDiod(int micId)
        {
            if (_mainModel.WorkMode != WorkMode.Test) return;
            _device.IndicatorGreenTurnOn(micId);
        }

        /// <see cref="ITestService.TurnOffDiods(int)"/>
        public void TurnOffDiods(int micId)
        {
            if (_mainModel.WorkMode != WorkMode.Test) return;
            _device.IndicatorTurnOff(micId);
        }

        /// <see cref="ITestService.TurnOnAllRedDiods"/>
        public async void TurnOnAllRedDiods()
        {
            // The caller cannot await this method. Lights change one microphone at a time with 50
            // ms gaps, so 20 microphones take about one second. If WorkMode leaves Test mid-loop,
            // the loop keeps walking the old list, but TurnOnRedDiod stops acting.
            foreach (var micId in _mainModel.Test.Items.Select(item => item.Id))
            {
                TurnOnRedDiod(micId);
                await System.Threading.Tasks.Task.Delay(50);
            }
        }

        /// <see cref="ITestService.TurnOnAllGreenDiods"/>
        public async void TurnOnAllGreenDiods()
        {
            // Same pacing as the red variant: 50 ms per microphone, with the WorkMode check
            // applied per microphone.
            foreach (var micId in _mainModel.Test.Items.Select(item => item.Id))
            {
                TurnOnGreenDiod(micId);
                await System.Threading.Tasks.Task.Delay(50);
            }
        }

        /// <see cref="ITestService.TurnOffAllDiods"/>
        public async void TurnOffAllDiods()
        {
            // Same pacing as the red variant. Each microphone's indicator is turned off through
            // TurnOffDiods.
            foreach (var micId in _mainModel.Test.Items.Select(item => item.Id))
            {
                TurnOffDiods(micId);
                await System.Threading.Tasks.Task.Delay(50);
            }
        }

        /// <see cref="ITestService.ExitFromTestMode"/>
        public void ExitFromTestMode()
        {
            try
            {
                _logger.LogTrace("Zamykanie trybu testowego");
                // There is no WorkMode check here. Each listed microphone is logged out and
                // switched off. Because the try wraps the whole loop, the first failure stops the
                // remaining microphones.
                foreach (var micId in _mainModel.Test.Items.Select(item => item.Id))
                {
                    _device.LogoutMicrophone(micId);
                    _device.TurnMicrophoneOff(micId);
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Problem durring exit from test mode");
            }
        }
    }
}
