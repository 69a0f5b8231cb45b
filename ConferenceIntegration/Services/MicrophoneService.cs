/*
 * Keeps the microphone list in MainModel in step with the conference device, the remote API and
 * the users' speaking states. Device events (online status, battery, signal strength, vote enable
 * and disable) and user state changes are sent to the WPF dispatcher and written into the
 * MicrophoneItem with the matching ID; IDs not in the list are skipped. UpdateMicrophonesData
 * fetches the microphone configuration from the API, adds items not yet listed and refreshes the
 * flags of existing ones. The remaining public methods read the same list to report which
 * microphones have priority, NFC or voting, and which need voting switched on or off. MainModel's
 * microphone collection is the shared state; every write to it goes through the dispatcher, and
 * with no matching items the readers return false, None or empty arrays.
 */
using ConferenceIntegration.Enums;
using ConferenceIntegration.Helpers.Events.LInq;
using ConferenceIntegration.Models.Global;
using ConferenceIntegration.Models.Microphone;
using ConferenceIntegration.Models.Setting;
using ConferenceIntegration.Models.User;
using ConferenceIntegration.Services.Interfaces;
using ralreRo.Rest.Client.Interface;
using ralreRo.Rest.Client.Models;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Telmelor.Library.Event.ControlUnit.Args;
using Telmelor.Library.Event.Voting.Args;
using Telmelor.Library.Interfaces;
using Telmelor.Library.Receiver.Parser.Struct;

namespace ConferenceIntegration.Services
{
    public class MicrophoneService : IMicrophoneService
    {
        private readonly ILogger<MicrophoneService> _logger;
        private readonly IeSesjaApi _ralreRoClient;
        private readonly ITelmelorDevice _telmelor;
        /// <summary>
        /// Shared model whose Microphone.MicrophoneItems collection every handler in this class
        /// writes and every query reads, and whose user collection drives the speaking-state
        /// updates.
        /// </summary>
        private readonly MainModel _mainModel;
        /// <summary>
        /// Only IsNFC is read here; it decides whether a user's speaking state is applied to the
        /// microphone the user logged in on or to the user's seat number.
        /// </summary>
        private readonly AppSetting _appSetting;


        private IDictionary<MicrophoneIFilterType, object> filtersCriteria = new Dictionary<MicrophoneIFilterType, object>();


        /// <summary>
        /// The constructor subscribes every handler, so device events and user changes can arrive
        /// as soon as it returns. The handlers that use the dispatcher need a running WPF
        /// Application, because they go through Application.Current.
        /// </summary>
        public MicrophoneService(ILogger<MicrophoneService> logger, IeSesjaApi ralreRoClient, ITelmelorDevice telmelor, MainModel mainModel, AppSetting appSetting)
        {
            _logger = logger;
            _ralreRoClient = ralreRoClient;
            _telmelor = telmelor;
            _mainModel = mainModel;
            _appSetting = appSetting;
            _telmelor.Events.ControlUnit.OnlineStatus += Events_OnlineStatus;
            _telmelor.Events.ControlUnit.BatteryStatus += Events_BatteryStatus;
            _telmelor.Events.ControlUnit.SignalStrength += Events_SignalStrength;
            _telmelor.Events.Voting.VoteDisabled += Voting_VoteDisabled;
            _telmelor.Events.Voting.VoteEnabled += Voting_VoteEnabled;


            _mainModel.Users.Users.CustomPropertyChanged += Users_CustomPropertyChanged;
        }

        /// <summary>
        /// Turns a user's speaking state into a microphone state. Changes to other properties are
        /// ignored, and any exception, including one raised inside UpdateMicrophoneState and passed
        /// back through Dispatcher.Invoke, is logged here.
        /// </summary>
        private void Users_CustomPropertyChanged(object? sender, CustomPropertyChanged<UserViewModel> e)
        {

            try
            {
                // The null-conditional call gives null when PropertyName is null; null is not
                // equal to true, so that case also returns early.
                if (e.PropertyName?.Equals("UserSpeakState", StringComparison.OrdinalIgnoreCase) != true)
                {
                    return;
                }

                // With IsNFC on and the user logged in, the logged microphone is used, otherwise
                // the seat. Example: Seat 3, LoggedMicID 7, Login true gives 7; Login false gives
                // 3; IsNFC off gives 3 whatever the login.
                int microphoneId = _appSetting.IsNFC ? e.Item.Login ? e.Item.LoggedMicID : e.Item.Seat : e.Item.Seat;


                // All three waiting variants map to Pending. Any speaking state not listed leaves
                // the microphone unchanged.
                switch (e.Item.UserSpeakState)
                {
                    case UserSpeakState.Idle:

                        UpdateMicrophoneState(microphoneId, MicrophoneState.Off);
                        break;

                    case UserSpeakState.Waiting:
                    case UserSpeakState.WaitingAV:
                    case UserSpeakState.WaitingWF:
                        UpdateMicrophoneState(microphoneId, MicrophoneState.Pending);
                        break;

                    case UserSpeakState.Speaking:
                        UpdateMicrophoneState(microphoneId, MicrophoneState.On);
                        break;
                }


            }
            catch (Exception ex)
            {
                _logger.LogError(ex, nameof(Users_CustomPropertyChanged));
            }
        }

        /// <summary>
        /// Marks the microphone as having voting switched on, so GetMicrophoneToEnableVoting stops
        /// returning its ID.
        /// </summary>
        private void Voting_VoteEnabled(object? sender, VoteEnabledArgs e)
        {
            // Invoke is synchronous, so the device's event thread waits until the UI thread has
            // applied the change.
            Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
                                   {
                                       try
                                       {
                                           //Nie znaleziono mikrofonu
                                           if (!_mainModel.Microphone.MicrophoneItems.Any(x => x.MicrophoneID == e.MicrophoneID))
                                               return;

                                           var index = GetIndexOnMicrophoneList(e.MicrophoneID);
                                           _mainModel.Microphone.MicrophoneItems[index].MicrophoneVoteDevotionStatus = true;


                                       }
                                       catch (Exception ex)
                                       {
                                           _logger.LogError(ex, nameof(Voting_VoteDisabled));
                                       }
                                   }));


        }

        /// <summary>
        /// Mirror of the enable handler: clears the vote status, so a non-voting microphone drops
        /// out of GetMicrophoneToDisableVoting.
        /// </summary>
        private void Voting_VoteDisabled(object? sender, VoteDisabledArgs e)
        {
            Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
            {
                try
                {
                    //Nie znaleziono mikrofonu
                    if (!_mainModel.Microphone.MicrophoneItems.Any(x => x.MicrophoneID == e.MicrophoneID))
                        return;

                    var index = GetIndexOnMicrophoneList(e.MicrophoneID);
                    _mainModel.Microphone.MicrophoneItems[index].MicrophoneVoteDevotionStatus = false;


                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, nameof(Voting_VoteDisabled));
                }
            }));

        }

        /// <summary>
        /// Applies each entry of a signal report separately. The inner try logs a failing entry
        /// with its ID and goes on with the rest. The outer try catches failures of the loop
        /// itself, such as a null SignalStrengths collection.
        /// </summary>
        private void Events_SignalStrength(object sender, SignalStrengthArgs e)
        {
            Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
                       {
                           try
                           {
                               foreach (var item in e.SignalStrengths)
                               {
                                   try
                                   {
                                       if (!_mainModel.Microphone.MicrophoneItems.Any(x => x.MicrophoneID == item.MicrophoneID))
                                           continue;//Nie znaleziono mikrofonu

                                       var index = GetIndexOnMicrophoneList(item.MicrophoneID);
                                       // The bars property receives SignalStrength and the value
                                       // property receives SignalBars.
                                       _mainModel.Microphone.MicrophoneItems[index].SignalStrenghtBars = item.SignalStrength;
                                       _mainModel.Microphone.MicrophoneItems[index].SignalStrenghtValue = item.SignalBars;
                                   }
                                   catch (Exception ex)
                                   {
                                       _logger.LogError(ex, $"{nameof(Events_SignalStrength)} ID = {item.MicrophoneID}");
                                   }
                               }
                           }
                           catch (Exception ex)
                           {
                               _logger.LogError(ex, nameof(Events_SignalStrength));
                           }
                       }));

        }

        /// <summary>
        /// Same pattern as the signal handler, but writes only the battery level of each reported
        /// microphone.
        /// </summary>
        private void Events_BatteryStatus(object sender, BatteryStatusArgs e)
        {
            Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
                        {
                            try
                            {
                                foreach (var item in e.BatteryStatuses)
                                {
                                    try
                                    {
                                        if (!_mainModel.Microphone.MicrophoneItems.Any(x => x.MicrophoneID == item.MicrophoneID))
                                            continue;//Nie znaleziono mikrofonu


                                        var index = GetIndexOnMicrophoneList(item.MicrophoneID);
                                        _mainModel.Microphone.MicrophoneItems[index].BatteryLevel = item.Level;
                                    }
                                    catch (Exception ex)
                                    {
                                        _logger.LogError(ex, $"{nameof(Events_BatteryStatus)} ID = {item.MicrophoneID}");
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                _logger.LogError(ex, nameof(Events_BatteryStatus));
                            }
                        }));

        }

        /// <summary>
        /// Finds the first item with the given ID and returns the position IndexOf reports for it.
        /// Callers check with Any first, so the ArgumentException is only reached if the item
        /// disappears between the two lookups.
        /// </summary>
        private int GetIndexOnMicrophoneList(int microphoneID)
        {
            var mic = _mainModel.Microphone.MicrophoneItems.FirstOrDefault(x => x.MicrophoneID == microphoneID);

            if (mic == null)
            {
                throw new ArgumentException($"Nie znaleziono mikrofonu o ID {microphoneID}");
            }

            return _mainModel.Microphone.MicrophoneItems.IndexOf(mic);
        }

        /// <summary>
        /// Same per-entry pattern as the battery handler, copying each reported status into
        /// OnlineStatus. The outer log message uses a fixed text instead of the method name.
        /// </summary>
        private void Events_OnlineStatus(object sender, OnlineStatusArgs e)
        {

            Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
                  {
                      try
                      {
                          foreach (var item in e.OnlineStatuses)
                          {
                              try
                              {
                                  if (!_mainModel.Microphone.MicrophoneItems.Any(x => x.MicrophoneID == item.MicrophoneID))
                                      continue;//Nie znaleziono mikrofonu


                                  var index = GetIndexOnMicrophoneList(item.MicrophoneID);
                                  _mainModel.Microphone.MicrophoneItems[index].OnlineStatus = item.Status;

                              }
                              catch (Exception ex)
                              {
                                  _logger.LogError(ex, $"{nameof(Events_OnlineStatus)} ID = {item.MicrophoneID}");
                              }
                          }

                      }
                      catch (Exception ex)
                      {
                          _logger.LogError(ex, "UpdateMicrophoneOnlineStatus");
                      }
                  }));



        }


        /// <summary>
        /// Merges the API's microphone list into the model. The lambda is async, so Invoke returns
        /// once GetMicList is awaited; the merge then continues on the dispatcher when the result
        /// arrives, and its errors are logged by the lambda's own catch, not thrown to the caller.
        /// </summary>
        public void UpdateMicrophonesData()
        {
            Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(async () =>
                   {
                     try
                     {

                       var results = await _ralreRoClient.GetMicList();

                       // Items missing from the API result are not removed, and only the model
                       // text and the NFC, voting and priority flags are refreshed on existing
                       // items. Name, online status and state keep their values.
                       foreach (MicrophoneConfiguration item in results.MicrophoneConfigurations)
                       {
                           // MicrophoneId is nullable. A configuration without an ID never
                           // matches, because comparing an int with null is false, so it is added
                           // with ID -1 and the name "Microphone: ".
                           if (!_mainModel.Microphone.MicrophoneItems.Any(x => x.MicrophoneID == item.MicrophoneId))
                           {
                               // A new item starts as Unknow and Off; the device online and
                               // state events fill in the live values later.
                               _mainModel.Microphone.MicrophoneItems.Add(new MicrophoneItem()
                               {
                                   MicrophoneID = item.MicrophoneId.GetValueOrDefault(-1),
                                   Name = $"Microphone: {item.MicrophoneId}",
                                   OnlineStatus = OnlineStatus.Unknow,
                                   State = MicrophoneState.Off,
                                   Type = MicrohponeType.Basic,
                                   MicrophoneModelHuman = item.Model ?? string.Empty,
                                   IsNFC = item.IsNfc,
                                   IsVoting = item.IsVoting,
                                   IsPiority = item.IsPiority

                               });

                               continue;
                           }
                           else
                           {
                               // Single throws if the list holds two items with this ID. The outer
                               // catch then stops the rest of the merge for this call.
                               var currentItem = _mainModel.Microphone.MicrophoneItems.Single(x => x.MicrophoneID == item.MicrophoneId);
                               var index = _mainModel.Microphone.MicrophoneItems.IndexOf(currentItem);

                               _mainModel.Microphone.MicrophoneItems[index].MicrophoneModelHuman = item.Model ?? string.Empty;
                               _mainModel.Microphone.MicrophoneItems[index].IsNFC = item.IsNfc;
                               _mainModel.Microphone.MicrophoneItems[index].IsVoting = item.IsVoting;
                               _mainModel.Microphone.MicrophoneItems[index].IsPiority = item.IsPiority;
                           }
                       }

                     }
                     catch (Exception ex)
                     {
                         _logger.LogError(ex, nameof(UpdateMicrophonesData));
                     }
                   }));

        }


        /// <summary>
        /// Sets the state and the indicator colour of one microphone on the UI thread. It has no
        /// try block of its own, so exceptions go back through Invoke to the caller.
        /// </summary>
        private void UpdateMicrophoneState(int microphoneID, MicrophoneState state)
        {
            Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
            {

                if (!_mainModel.Microphone.MicrophoneItems.Any(x => x.MicrophoneID == microphoneID))
                    return;//Nie znaleziono mikrofonu

                var index = GetIndexOnMicrophoneList(microphoneID);
                _mainModel.Microphone.MicrophoneItems[index].State = state;

                // Off is transparent, On is red and Pending is green. The Color of the item's
                // existing Color object is changed rather than replaced.
                switch (state)
                {
                    case MicrophoneState.Off:
                        _mainModel.Microphone.MicrophoneItems[index].Color.Color = System.Windows.Media.Colors.Transparent;
                        break;

                    case MicrophoneState.On:
                        _mainModel.Microphone.MicrophoneItems[index].Color.Color = System.Windows.Media.Colors.Red;
                        break;

                    case MicrophoneState.Pending:
                        _mainModel.Microphone.MicrophoneItems[index].Color.Color = System.Windows.Media.Colors.Green;
                        break;
                }


            }));
        }

        /// <summary>
        /// Public entry for setting the vote status from outside device events. The catch also
        /// covers exceptions raised inside the delegate, since Invoke passes them back to this
        /// caller.
        /// </summary>
        public void UpdateMicrophoneVoteDevotionStatus(int microphoneID, bool status)
        {
            try
            {
                Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
                {

                    if (_mainModel.Microphone.MicrophoneItems == null) return;

                    if (!_mainModel.Microphone.MicrophoneItems.Any(x => x.MicrophoneID == microphoneID))
                        return;//Nie znaleziono mikrofonu

                    var index = GetIndexOnMicrophoneList(microphoneID);
                    _mainModel.Microphone.MicrophoneItems[index].MicrophoneVoteDevotionStatus = status;


                }));
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, nameof(UpdateMicrophoneVoteDevotionStatus));
            }
        }

        private MicrophoneItem GetById(int micId)
        {
            return _mainModel.Microphone.MicrophoneItems.Single(x => x.MicrophoneID == micId);
        }

        /// <summary>
        /// These flag checks return false both for an unknown ID and for a known microphone without
        /// the flag. Like the other readers below, they query MicrophoneItems on the calling thread
        /// without using the dispatcher.
        /// </summary>
        public bool IsPiority(int micId)
        {
            return _mainModel.Microphone.MicrophoneItems.Any(x => x.MicrophoneID == micId && x.IsPiority);
        }
        public bool IsNFC(int micId)
        {
            return _mainModel.Microphone.MicrophoneItems.Any(x => x.MicrophoneID == micId && x.IsNFC);
        }
        public bool IsVoting(int micId)
        {
            return _mainModel.Microphone.MicrophoneItems.Any(x => x.MicrophoneID == micId && x.IsVoting);
        }

        /// <summary>
        /// FirstOrDefault with an argument returns MicrophoneModel.None when no item has this ID.
        /// </summary>
        public MicrophoneModel GetModel(int micId)
        {
            return _mainModel.Microphone.MicrophoneItems.Where(x => x.MicrophoneID == micId).Select(x => x.InternalMicrophoneModel).FirstOrDefault(MicrophoneModel.None);
        }

        /// <summary>
        /// Distinct compares whole MicrophoneItem objects, not IDs. ToArray takes a snapshot, so
        /// later changes to the list do not affect the result.
        /// </summary>
        public IEnumerable<MicrophoneItem> GetMicrophoneWithVoting()
        {
            return _mainModel.Microphone.MicrophoneItems.Where(x => x.IsVoting).Distinct().ToArray();
        }

        /// <summary>
        /// Unlike the NFC and priority ID methods, this one applies no Distinct after taking the
        /// IDs.
        /// </summary>
        public IEnumerable<int> GetMicrophoneIdWithVoting()
        {
            return GetMicrophoneWithVoting().Select(x => x.MicrophoneID).ToArray();
        }

        public IEnumerable<MicrophoneItem> GetMicrophoneWithNfc()
        {
            return _mainModel.Microphone.MicrophoneItems.Where(x => x.IsNFC).Distinct().ToArray();
        }

        public IEnumerable<int> GetMicrophoneIdWithNfc()
        {
            return GetMicrophoneWithNfc().Select(x => x.MicrophoneID).Distinct().ToArray();
        }

        public IEnumerable<MicrophoneItem> GetPiorityMicrophones()
        {
            return _mainModel.Microphone.MicrophoneItems.Where(x => x.IsPiority).Distinct().ToArray();
        }

        public IEnumerable<int> GetPrioriyMicrophonesID()
        {
            return GetPiorityMicrophones().Select(x => x.MicrophoneID).Distinct().ToArray();
        }

        public IEnumerable<int> GetAllMicrophones()
        {
            return _mainModel.Microphone.MicrophoneItems.Select(x => x.MicrophoneID).Distinct().ToArray();
        }

        /// <summary>
        /// IDs of priority microphones whose state is currently On. Example: items 2 (priority,
        /// On), 4 (priority, Pending) and 6 (not priority, On) give [2].
        /// </summary>
        public IEnumerable<int> GetPiorityOnMicrophones()
        {
            return _mainModel.Microphone.MicrophoneItems.Where(x => x.IsPiority).Where(x => x.State == MicrophoneState.On).Distinct().Select(x => x.MicrophoneID).ToArray();
        }
        /// <summary>
        /// Voting microphones whose vote status is still false, so they need voting switched on.
        /// Example: mic 5 with IsVoting true and status false is returned until a VoteEnabled event
        /// sets its status to true.
        /// </summary>
        public IEnumerable<int> GetMicrophoneToEnableVoting()
        {
            return _mainModel.Microphone.MicrophoneItems
                .Where(x => x.IsVoting)
                .Where(x => x.MicrophoneVoteDevotionStatus == false)
                .Select(x => x.MicrophoneID)
                .Distinct()
                .ToArray();
        }

        /// <summary>
        /// The reverse set: microphones without voting whose vote status is still true, so they
        /// need voting switched off.
        /// </summary>
        public IEnumerable<int> GetMicrophoneToDisableVoting()
        {
            return _mainModel.Microphone.MicrophoneItems
                           .Where(x => !x.IsVoting)
                           .Where(x => x.MicrophoneVoteDevotionStatus == true)
                           .Select(x => x.MicrophoneID)
                           .Distinct()
                           .ToArray();
        }

        /// <summary>
        /// True only when an item with this ID exists and its NFC type is Slot. HasNfcTouchType
        /// checks for Touch the same way, so an unknown ID gives false from both.
        /// </summary>
        public bool HasNfcSlotType(int microphoneID)
        {
            return _mainModel.Microphone.MicrophoneItems.Any(x => x.MicrophoneID == microphoneID && x.NfcSlotType == MicrophoneNFCSlotType.Slot);
        }

        public bool HasNfcTouchType(int microphoneID)
        {
            return _mainModel.Microphone.MicrophoneItems.Any(x => x.MicrophoneID == microphoneID && x.NfcSlotType == MicrophoneNFCSlotType.Touch);
        }
    }
}
