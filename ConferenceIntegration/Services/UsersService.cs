/*
 * Keeps the conference user list in mainModel in step with the remote microphone and user
 * configuration, and answers lookups over that list for other services. UpdateUser fetches the
 * configuration through ralreRoApi and merges it into mainModel.Users.Users. The login, logout,
 * speak-state and vote-state methods then change single entries by Uid, NFC code or microphone id.
 * Every method that writes the list goes through the WPF dispatcher at Background priority. The
 * query methods read the list directly on the calling thread. In NFC mode (appSetting.IsNFC),
 * microphone lookups try the microphone a user logged in at before the user's assigned seat.
 */
using ConferenceIntegration.Enums;
using ConferenceIntegration.Models.Global;
using ConferenceIntegration.Models.Setting;
using ConferenceIntegration.Models.User;
using ConferenceIntegration.Services.Interfaces;
using ralreRo.Rest.Client.Interface;
using ralreRo.Rest.Client.Models;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;

namespace ConferenceIntegration.Services
{
    /// <summary>
    /// All state lives in mainModel.Users.Users, so the service itself holds nothing between calls
    /// apart from its injected dependencies.
    /// </summary>
    internal class UsersService : IUsersService
    {
        #region Services
        private readonly ILogger<UsersService> logger;
        /// <summary>
        /// Source of the user, chairman, seat and NFC configuration that UpdateUser merges into the
        /// list.
        /// </summary>
        private readonly IeSesjaApi ralreRoApi;
        /// <summary>
        /// Used only to drop users on priority microphones when collecting speaking users.
        /// </summary>
        private readonly IMicrophoneService microphoneService;
        #endregion Services

        #region Models
        /// <summary>
        /// IsNFC picks how a user is tied to a microphone: by NFC login with the seat as fallback,
        /// or by assigned seat alone.
        /// </summary>
        private readonly AppSetting appSetting;
        private readonly MainModel mainModel;
        #endregion Models

        public UsersService(ILogger<UsersService> logger, /* Services */ IeSesjaApi ralreRoApi, /* Models */ AppSetting appSetting, MainModel mainModel, IMicrophoneService microphoneService)
        {
            this.appSetting = appSetting;
            this.logger = logger;
            this.mainModel = mainModel;
            this.ralreRoApi = ralreRoApi;
            this.microphoneService = microphoneService;
        }

        /// <summary>
        /// Dispatcher.Invoke returns once the async lambda reaches its first await, so the caller
        /// does not wait for the fetch or the merge. A failed fetch is logged and leaves the list
        /// as it was, with the status still at Connecting.
        /// </summary>
        public void UpdateUser()
        {
            Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, new Action(async () =>
            {
                try
                {
                    // The status goes Connecting, then Connected once the fetch returns, then
                    // Ready after the merge.
                    mainModel.ApplicationComponentStatus.ralreRoApiStatus = ApplicationComponentState.Connecting;
                    UsersConfiguration items = await ralreRoApi.GetMicList();
                    mainModel.ApplicationComponentStatus.ralreRoApiStatus = ApplicationComponentState.Connected;

                    // Counts every user in the response, so a new user gets its position in the
                    // response as Id; for example, a new third entry gets Id 3. Users already in
                    // the list keep their old Id.
                    int indexUser = 1;
                    foreach (Users user in items.Users)
                    {
                        // Users are matched by Uid. Entries missing from the response are never
                        // removed here.
                        if (!mainModel.Users.Users.Any(item => item.Uid == user.UserId))
                        {
                            // A null UserId becomes Uid 0. A user with no microphone assignment
                            // gets Seat 0, and a user with no NFC entry gets an empty string. Only
                            // the first matching assignment or NFC entry is used.
                            mainModel.Users.Users.Add(new UserViewModel
                            {
                                Id = indexUser,
                                Uid = user.UserId ?? 0,
                                Nazwa = user.User ?? string.Empty,
                                chairmen = items.ChairmensId.Any(chariman => chariman == user.UserId),
                                Seat = items.UserMicrophoneAssigneds.Where(item => item.UserId == user.UserId).Select(item => item.MicrophoneId).FirstOrDefault() ?? 0,
                                NFC = items.UserNfcs.Where(item => item.UserId == user.UserId).Select(item => item.Nfc).FirstOrDefault(string.Empty),
                                HasVoting = user.HasVoting
                            });
                        }
                        else
                        {
                            UserViewModel? currentItem = mainModel.Users.Users.SingleOrDefault(item => item.Uid == user.UserId);
                            if(currentItem == null)
                            {
                                continue;
                            }
                            // The entry is edited in place through its index, so existing objects
                            // keep their other fields, such as Login, RequestVoice and the speak
                            // and vote states.
                            int itemIndex = mainModel.Users.Users.IndexOf(currentItem);

                            mainModel.Users.Users[itemIndex].Nazwa = user.User ?? string.Empty;
                            mainModel.Users.Users[itemIndex].chairmen = items.ChairmensId.Any(chariman => chariman == user.UserId);
                            mainModel.Users.Users[itemIndex].Seat = items.UserMicrophoneAssigneds.Where(item => item.UserId == user.UserId).Select(item => item.MicrophoneId).FirstOrDefault() ?? 0;
                            mainModel.Users.Users[itemIndex].NFC = items.UserNfcs.Where(item => item.UserId == user.UserId).Select(item => item.Nfc).FirstOrDefault(string.Empty);
                            mainModel.Users.Users[itemIndex].HasVoting = user.HasVoting;
                        }
                        indexUser += 1;
                    }
                    mainModel.ApplicationComponentStatus.ralreRoApiStatus = ApplicationComponentState.Ready;
                    // Refresh runs once, after all additions and edits in the loop.
                    mainModel.Users.Refresh();
                }
                catch (Exception ex)
                {
                    logger.LogError(ex, "Cannot update user lists");
                }
            }));
        }
        /// <summary>
        /// A uid that is not in the list is ignored. If two entries share the uid, Single throws,
        /// and this method does not catch it.
        /// </summary>
        public void SetUserRequestVoice(int uid)
        {
            if (!mainModel.Users.Users.Any(x => x.Uid == uid)) return;

            UserViewModel item = mainModel.Users.Users.Single(x => x.Uid == uid);

            mainModel.Users.Users[mainModel.Users.Users.IndexOf(item)].RequestVoice = true;
        }
        public void ReleaseUserRequestVoice(int uid)
        {
            if (!mainModel.Users.Users.Any(x => x.Uid == uid)) return;

            UserViewModel item = mainModel.Users.Users.Single(x => x.Uid == uid);

            mainModel.Users.Users[mainModel.Users.Users.IndexOf(item)].RequestVoice = false;
        }
        /// <summary>
        /// Only the flag on each entry changes; the collection itself is not changed while it is
        /// being enumerated.
        /// </summary>
        public void ReleaseAllRequestVoid()
        {
            foreach (UserViewModel item in mainModel.Users.Users)
            {
                ReleaseUserRequestVoice(item.Uid);
            }
        }
        /// <summary>
        /// Unlike the setters, this throws when the uid is missing or appears more than once,
        /// because Single is used without a prior check.
        /// </summary>
        public bool CheckIfUserRequestVoice(int uid)
        {
            return mainModel.Users.Users.Single(x => x.Uid == uid).RequestVoice;
        }
        /// <summary>
        /// Runs synchronously on the dispatcher. An unknown NFC code, or one shared by several
        /// users, raises an exception that is caught and written only to debug output, so nothing
        /// changes.
        /// </summary>
        public void LoginUser(string nfc, int micId)
        {
            Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, new Action(() =>
            {
                try
                {
                    // The NFC match ignores case, and users with an empty NFC never match.
                    if (!mainModel.Users.Users.Any(x => !string.IsNullOrEmpty(x.NFC) && x.NFC.Equals(nfc, StringComparison.OrdinalIgnoreCase))) 
                        throw new Exception($"Użytkonik (NFC: {nfc}) nie został znaleziony");

                    UserViewModel item = mainModel.Users.Users.Single(x => !string.IsNullOrEmpty(x.NFC) && x.NFC.Equals(nfc, StringComparison.OrdinalIgnoreCase));
                    int itemIndex = mainModel.Users.Users.IndexOf(item);

                    // Login and LoggedMicID are set together. The logout methods reset them
                    // together, to false and 0.
                    mainModel.Users.Users[itemIndex].Login = true;
                    mainModel.Users.Users[itemIndex].LoggedMicID = micId;
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex.ToString());
                }
            }));
        }
        /// <summary>
        /// Does nothing when no user has the code. Two users with the same code make Single throw,
        /// and no catch surrounds it here.
        /// </summary>
        public void LogoutUser(string nfc)
        {
            Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, new Action(() =>
            {
                if (mainModel.Users.Users.Any(x => !string.IsNullOrEmpty(x.NFC) && x.NFC.Equals(nfc, StringComparison.OrdinalIgnoreCase)))
                {
                    UserViewModel item = mainModel.Users.Users.Single(x => !string.IsNullOrEmpty(x.NFC) && x.NFC.Equals(nfc, StringComparison.OrdinalIgnoreCase));
                    int itemIndex = mainModel.Users.Users.IndexOf(item);

                    mainModel.Users.Users[itemIndex].Login = false;
                    mainModel.Users.Users[itemIndex].LoggedMicID = 0;
                }
            }));
        }
        /// <summary>
        /// Logs out only the first user found at that microphone. Id 0 matches every user who is
        /// not logged in.
        /// </summary>
        public void LogoutUser(int micId)
        {
            Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, new Action(() =>
            {
                if (mainModel.Users.Users.Any(x => x.LoggedMicID == micId))
                {
                    UserViewModel? item = mainModel.Users.Users.FirstOrDefault(x => x.LoggedMicID == micId);
                    if (item == null) return;
                    int itemIndex = mainModel.Users.Users.IndexOf(item);

                    mainModel.Users.Users[itemIndex].Login = false;
                    mainModel.Users.Users[itemIndex].LoggedMicID = 0;
                }
            }));
        }
        /// <summary>
        /// string.Equals with null arguments is allowed, so a null code matches users whose NFC is
        /// null.
        /// </summary>
        public bool AnyUserHasRequestNFC(string nfc)
        {
            return mainModel.Users.Users.Any(item => string.Equals(item.NFC, nfc, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Unassigned users add Seat 0 to the result.
        /// </summary>
        public IEnumerable<int> GetAllMicrophoneIds()
        {
            return mainModel.Users.Users.Select(item => item.Seat).Distinct().ToArray();
        }

        /// <summary>
        /// Returns what Clone gives back, cast to UserViewModel, or null when no user has the uid.
        /// </summary>
        public UserViewModel? GetUserByUid(int uid)
        {
            return mainModel.Users.Users.FirstOrDefault(x => x.Uid == uid)?.Clone() as UserViewModel;
        }
        /// <summary>
        /// With no speakState, any state matches; otherwise the state must be equal to it.
        /// </summary>
        public UserViewModel? GetUserByLoggedMic(int micId, UserSpeakState? speakState = null)
        {
            if (speakState.HasValue)
                return mainModel.Users.Users.FirstOrDefault(x => x.LoggedMicID == micId && x.UserSpeakState == speakState)?.Clone() as UserViewModel;
            else
                return mainModel.Users.Users.FirstOrDefault(x => x.LoggedMicID == micId)?.Clone() as UserViewModel;
        }
        public UserViewModel? GetUserByLoggedMic(int micId, UserSpeakState[] speakState)
        {
            return mainModel.Users.Users.FirstOrDefault(x => x.LoggedMicID == micId && speakState.Contains(x.UserSpeakState))?.Clone() as UserViewModel;
        }
        /// <summary>
        /// Sorting by Nazwa makes the choice stable when several users share a seat. For example,
        /// users named Adam and Bartek on seat 5 give Adam.
        /// </summary>
        public UserViewModel? GetUserByAssingMicrophone(int micId, UserSpeakState[] speakState)
        {
            return mainModel.Users.Users.OrderBy(x => x.Nazwa)
                                        .FirstOrDefault(x => x.Seat == micId && speakState.Contains(x.UserSpeakState))?.Clone() as UserViewModel;
        }
        /// <summary>
        /// In NFC mode, a user logged in at the microphone wins. Only when there is none does the
        /// seat assignment decide, so a seat owner can still be found at a microphone nobody has
        /// logged in at.
        /// </summary>
        public UserViewModel? GetUserByMicrophone(int micId, params UserSpeakState[] speakState)
        {
            if (appSetting.IsNFC)
            {
                return GetUserByLoggedMic(micId, speakState) ?? GetUserByAssingMicrophone(micId, speakState);
            }
            else
            {
                return GetUserByAssingMicrophone(micId, speakState);
            }
        }
        /// <summary>
        /// Same as the matching non-Open lookup, but the user must also have RequestVoice set.
        /// </summary>
        public UserViewModel? GetUserByLoggedMicForOpen(int micId, UserSpeakState[] speakState)
        {
            return mainModel.Users.Users.FirstOrDefault(x => x.LoggedMicID == micId && speakState.Contains(x.UserSpeakState) && x.RequestVoice)?.Clone() as UserViewModel;
        }
        public UserViewModel? GetUserByAssingMicrophoneForOpen(int micId, UserSpeakState[] speakState)
        {
            return mainModel.Users.Users.OrderBy(x => x.Nazwa)
                                        .FirstOrDefault(x => x.Seat == micId && speakState.Contains(x.UserSpeakState) && x.RequestVoice)?.Clone() as UserViewModel;
        }
        /// <summary>
        /// Same priority between login and seat as GetUserByMicrophone, limited to users who have
        /// asked to speak.
        /// </summary>
        public UserViewModel? GetUserByMicrophoneForOpen(int micId, params UserSpeakState[] speakState)
        {
            if (appSetting.IsNFC)
            {
                return GetUserByLoggedMicForOpen(micId, speakState) ?? GetUserByAssingMicrophoneForOpen(micId, speakState);
            }
            else
            {
                return GetUserByAssingMicrophoneForOpen(micId, speakState);
            }
        }

        public UserViewModel? GetUserNFCByCode(string nfc)
        {
            return mainModel.Users.Users.FirstOrDefault(user => !string.IsNullOrEmpty(user.NFC) && user.NFC.Equals(nfc, StringComparison.OrdinalIgnoreCase))?.Clone() as UserViewModel;
        }

        /// <summary>
        /// Overload for a single optional state. The seat ordering and the null result work as in
        /// the array version.
        /// </summary>
        public UserViewModel? GetUserByAssingMicrophone(int micId, UserSpeakState? speakState = null)
        {
            if (speakState.HasValue)
            {
                return mainModel.Users.Users.OrderBy(x => x.Nazwa)
                                        .FirstOrDefault(x => x.Seat == micId && x.UserSpeakState == speakState)?.Clone() as UserViewModel;
            }
            else
            {
                return mainModel.Users.Users.OrderBy(x => x.Nazwa)
                                        .FirstOrDefault(x => x.Seat == micId)?.Clone() as UserViewModel;
            }
        }
        public UserViewModel? GetUserByMicrophone(int micId, UserSpeakState? speakState = null)
        {
            if (appSetting.IsNFC)
            {
                return GetUserByLoggedMic(micId, speakState) ?? GetUserByAssingMicrophone(micId, speakState);
            }
            else
            {
                return GetUserByAssingMicrophone(micId, speakState);
            }
        }
        public IEnumerable<UserViewModel> GetUsersByMicrophoneID(int micId)
        {
            return mainModel.Users.Users.Where(item => item.Seat == micId).ToArray();
        }
        /// <summary>
        /// Returns -1 for an unknown uid. In NFC mode a logged-in user is at LoggedMicID; in every
        /// other case the assigned Seat counts. For example, a user with Seat 4 who logged in at
        /// microphone 7 gives 7.
        /// </summary>
        public int GetMicrophoneByUserUid(int userId)
        {
            UserViewModel? user = mainModel.Users.Users.Where(user => user.Uid == userId).FirstOrDefault();

            if(user == null)
            {
                return -1;
            }
            else if (appSetting.IsNFC)
            {
                if (user.Login)
                {
                    return user.LoggedMicID;
                }
                else
                    return user.Seat;
            }
            else
            {
                return user.Seat;
            }
        }
        public bool IsUserIsChairman(int userId)
        {
            return mainModel.Users.Users.Any(user => user.Uid == userId && user.chairmen);
        }
        /// <summary>
        /// LoggedMicID greater than 0 counts as logged in, because logout resets it to 0.
        /// </summary>
        public bool IsNfcIsLoggedInAtAnyMicrophone(string nfc)
        {
            return mainModel.Users.Users.Any(user => !string.IsNullOrEmpty(user.NFC) && user.NFC.Equals(nfc, StringComparison.OrdinalIgnoreCase) && user.LoggedMicID > 0);
        }

        /// <summary>
        /// When entries share a Uid, DistinctBy keeps the first one in list order.
        /// </summary>
        public IEnumerable<UserViewModel> GetUsersWithNfc()
        {
            return mainModel.Users.Users.Where(item => !string.IsNullOrEmpty(item.NFC)).DistinctBy(item => item.Uid).ToArray();
        }

        /// <summary>
        /// Non-chairmen whose speak state is anything but Idle, one entry per Uid.
        /// </summary>
        public IEnumerable<UserViewModel> GetUsersThanNotChairman()
        {
            return mainModel.Users.Users.Where(item => !item.chairmen).Where(item => item.UserSpeakState != UserSpeakState.Idle).DistinctBy(item => item.Uid).ToArray();
        }

        /// <summary>
        /// Empties the list on the dispatcher. The next UpdateUser call adds every user again with
        /// fresh Ids.
        /// </summary>
        public void Down()
        {
            Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, new Action(() =>
            {
                mainModel.Users.Users.Clear();
                mainModel.Users.Refresh();
            }));
        }
        /// <summary>
        /// An unknown userId is ignored; with duplicate Uids, only the first entry is updated.
        /// </summary>
        public void UpdateUserSpeakState(int userId, UserSpeakState userSpeakState)
        {
            Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, new Action(() =>
            {
                if (!mainModel.Users.Users.Any(x => x.Uid == userId)) return;

                UserViewModel? item = mainModel.Users.Users.FirstOrDefault(x => x.Uid == userId);
                if (item == null) return;

                int itemIndex = mainModel.Users.Users.IndexOf(item);
                mainModel.Users.Users[itemIndex].UserSpeakState = userSpeakState;
            }));
        }
        /// <summary>
        /// An unknown userId gives the default value of UserSpeakState.
        /// </summary>
        public UserSpeakState GetUserSpeakState(int userId)
        {
            return mainModel.Users.Users.Where(user => user.Uid == userId).Select(user => user.UserSpeakState).FirstOrDefault();
        }

        /// <summary>
        /// The priority check uses the assigned Seat, not LoggedMicID.
        /// </summary>
        public IEnumerable<UserViewModel> GetAllSpeakingUsersThatNotChairmanAndNoPiority()
        {
            UserViewModel[] users = mainModel.Users.Users
                                             .Where(item => item.UserSpeakState == UserSpeakState.Speaking)
                                             .Where(item => !item.chairmen)
                                             .Where(item => !microphoneService.IsPiority(item.Seat))
                                             .ToArray();

            // In NFC mode, logged-out speakers come before logged-in ones, and DistinctBy on Id
            // keeps the first occurrence of each.
            if (appSetting.IsNFC)
            {
                UserViewModel[] loggedOutUsers = users.Where(item => !item.Login).ToArray();
                UserViewModel[] loggedInUsers = users.Where(item => item.Login).ToArray();
                return loggedOutUsers.Concat(loggedInUsers).DistinctBy(item => item.Id).ToArray();
            }
            else
            {
                // Outside NFC mode, the filtered users come back in list order.
                return users.Where(item => !item.chairmen)
                            .Where(item => !microphoneService.IsPiority(item.Seat))
                            .ToArray();
            }
        }

        /// <summary>
        /// Works like UpdateUserSpeakState: an unknown userId is ignored, and only the first
        /// matching entry changes.
        /// </summary>
        public void UpdateUserVoteState(int userId, UserVoteState userVoteState)
        {
            Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, new Action(() =>
            {
                if (!mainModel.Users.Users.Any(x => x.Uid == userId)) return;

                UserViewModel? item = mainModel.Users.Users.FirstOrDefault(x => x.Uid == userId);
                if (item == null) return;

                int itemIndex = mainModel.Users.Users.IndexOf(item);
                mainModel.Users.Users[itemIndex].UserVoteState = userVoteState;
            }));
        }
        /// <summary>
        /// Only entries in the Voted state go back to NotVoted; entries in any other vote state
        /// stay as they are.
        /// </summary>
        public void ResetAllUserVoteState()
        {
            Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, new Action(() =>
            {
                foreach (UserViewModel item in mainModel.Users.Users.Where(item => item.UserVoteState == UserVoteState.Voted))
                {
                    item.UserVoteState = UserVoteState.NotVoted;
                }
            }));
        }
    }
}
