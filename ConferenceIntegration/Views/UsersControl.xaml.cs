/*
 * Lets an operator add users, log users out and switch microphones on or off, keeping three sides
 * in step: the users service holds local user state, the device interface drives microphones and
 * indicators, and the remote API holds the speakers' list and presence. Context-menu handlers read
 * a user id from the MenuItem Tag and, where a microphone is needed, ask the users service for its
 * number. Each handler catches and logs its own exceptions, so a failure stops only the rest of
 * that handler. Bindings see an anonymous object with MainModel and Setting properties.
 */
using ConferenceIntegration.Enums;
using ConferenceIntegration.Models.Global;
using ConferenceIntegration.Models.Setting;
using ConferenceIntegration.Services.Interfaces;
using Microsoft.Extensions.Configuration;
using Telmelor.Library.Interfaces;
using ralreRo.Rest.Client.Enums;
using ralreRo.Rest.Client.Interface;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Extensions.Logging;

namespace ConferenceIntegration.Views
{
    /// <summary>
    /// Interaction logic for UsersControl.xaml
    /// </summary>
    public partial class UsersControl : UserControl
    {
        private readonly ILogger<UsersControl> logger;
        private readonly IUsersService usersService;
        private readonly ITelmelorDevice telmelor;
        private readonly IeSesjaApi ralreRoApi;
        private readonly IConfiguration configuration;
        private readonly AppSetting appSetting;
        private readonly MainModel mainModel;

        public UsersControl(ILogger<UsersControl> logger, IUsersService usersService, AppSetting appSetting, MainModel mainModel,  ITelmelorDevice telmelor, IeSesjaApi ralreRoApi, IConfiguration configuration)
        {
            this.appSetting = appSetting;
            this.logger = logger;
            this.mainModel = mainModel;
            this.usersService = usersService;
            this.DataContext = mainModel;
            this.telmelor = telmelor;
            this.ralreRoApi = ralreRoApi;
            this.configuration = configuration;

            // Replaces the DataContext set above, so bindings must use MainModel and Setting
            // paths.
            DataContext = new { MainModel = this.mainModel, Setting = this.appSetting };

            InitializeComponent();
        }

        private void UsersControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.mainModel.AppCursor = Cursors.Arrow;
        }

        public void AddUserList(object sender, RoutedEventArgs e)
        {
            try
            {
                // Failures are logged only; the user list stays as it was.
                usersService!.UpdateUser();
            }
            catch (Exception ex)
            {
                logger.LogError(ex, "Cannot update users");
            }
        }

        public void LogoutAllUsers(object sender, RoutedEventArgs e)
        {
            try
            {
                // Each microphone id is logged out once, and ids of 0 or less are skipped, so ids
                // {0, 3, 3, 7} log out 3 and 7. Here the users service goes first and the device
                // second; an exception ends the loop, and later microphones stay logged in.
                HashSet<int> loggedMicIds = mainModel.Microphone.MicrophoneItems.Select(item => item.MicrophoneID).Distinct().ToHashSet();
                foreach (int item in loggedMicIds)
                {
                    if (item > 0)
                    {
                        usersService!.LogoutUser(item);
                        telmelor.LogoutMicrophone(item);
                    }
                }

            }
            catch (Exception ex)
            {
                logger.LogError(ex, "LogoutAllUsers");
            }
        }

        private void logoutUserManually_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (sender is not MenuItem menuItem) return;
                // The Tag holds a user id, not a microphone number; the device logout comes before
                // the service logout.
                int userId = Convert.ToInt32(menuItem.Tag);
                int micNumber = usersService.GetMicrophoneByUserUid(userId);
                telmelor.LogoutMicrophone(micNumber);
                usersService!.LogoutUser(micNumber);
            }
            catch (Exception ex)
            {
                logger.LogError(ex, "logoutUserManually_Click");
            }
        }

        private void offMicrophoneManually_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (sender is not MenuItem menuItem) return;
                int userId = Convert.ToInt32(menuItem.Tag);
                // An id that maps to no microphone gives whatever number the service returns, and
                // the device call is made with it.
                int micNumber = usersService.GetMicrophoneByUserUid(userId);
                telmelor.TurnMicrophoneOff(micNumber);
            }
            catch (Exception ex)
            {
                logger.LogError(ex, "offMicrophoneManually_Click");
            }
        }

        private void onMicrophoneManually_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (sender is not MenuItem menuItem) return;
                int userId = Convert.ToInt32(menuItem.Tag);
                int micNumber = usersService.GetMicrophoneByUserUid(userId);
                telmelor.TurnMicrophoneOn(micNumber);
            }
            catch (Exception ex)
            {
                logger.LogError(ex, "onMicrophoneManually_Click");
            }
        }

        private async void turnOffAllMicWithoutChairman_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Groups speakers by the microphone to turn off: in NFC mode the user's
                // LoggedMicID when non-zero, else the Seat; otherwise always the Seat. For
                // example, in NFC mode a user at microphone 4, seat 9 falls under 4; one with
                // LoggedMicID 0 at seat 9 falls under 9.
                var users = usersService.GetAllSpeakingUsersThatNotChairmanAndNoPiority()
                .GroupBy(user => appSetting.IsNFC ? (user.LoggedMicID != 0 ? user.LoggedMicID : user.Seat) : user.Seat).ToArray();

                foreach (var user in users)
                {
                    // Each Speaking member is resigned on the remote list and set Idle locally,
                    // one awaited call at a time, and the group's microphone is then turned off
                    // once, whether or not any member was speaking.
                    if (user.Count() > 0)
                    {
                        foreach (var item in user)
                        {
                            if (item.UserSpeakState == UserSpeakState.Speaking)
                            {
                                // The speaker is taken off the service's speakers' list; the
                                // local state goes to Idle whatever the result, and a failed call
                                // is only logged.
                                var result = await ralreRoApi.SetDisscus(item.Uid, DiscussionStatus.Resignation);
                                usersService.UpdateUserSpeakState(item.Uid, UserSpeakState.Idle);
                                if (!result)
                                {
                                    // The message holds the user object, not only its Uid.
                                    logger.LogWarning($"Nie udało się usunąć usera (UserId = {item} z listy mówców eSesji. Przechodzę do nastepnego");
                                }
                            }
                        }
                        // Done after all members of the group so a shared microphone goes off only
                        // once.
                        telmelor.TurnMicrophoneOff(user.Key);
                    }
                    else
                    {
                        var item = user.First();
                        if (item.UserSpeakState == UserSpeakState.Speaking)
                        {
                            var result = await ralreRoApi.SetDisscus(item.Uid, DiscussionStatus.Resignation);
                            telmelor.TurnMicrophoneOff(user.Key);
                            if (!result)
                            {
                                logger.LogWarning($"Nie udało się usunąć usera (UserId = {item} z listy mówców eSesji. Przechodzę do nastepnego");
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                logger.LogError(ex, "turnOffAllMicWithoutChairman_Click");
            }
        }

        private async void onLogoutManually_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (sender is not MenuItem menuItem) return;
                int userId = Convert.ToInt32(menuItem.Tag);

                // Negative ids, unknown users and negative microphone ids end the handler before
                // any device or service call.
                if (userId < 0) return;

                var user = usersService.GetUserByUid(userId);
                if (user == null) return;

                if (user.LoggedMicID < 0) return;

                // Waiting states only turn off the indicator, unless
                // Integration:SkipLedIndicatorControl is true (false when absent); Speaking turns
                // the microphone off; other states make no device call.
                switch (user.UserSpeakState)
                {
                    case UserSpeakState.Waiting:
                    case UserSpeakState.WaitingAV:
                    case UserSpeakState.WaitingWF:
                        bool skipLedIndicatorControl = configuration.GetValue<bool>("Integration:SkipLedIndicatorControl", false);
                        if(!skipLedIndicatorControl) telmelor.IndicatorTurnOff(user.LoggedMicID);
                        break;
                    case UserSpeakState.Speaking:
                        telmelor.TurnMicrophoneOff(user.LoggedMicID);
                        break;
                }

                // The user is logged out both by the NFC text and by microphone id; the remote
                // presence is then set Absent, and its result is not checked.
                usersService!.LogoutUser(new string(user.NFC));
                usersService!.LogoutUser(user.LoggedMicID);
                await ralreRoApi.SetPresence(user.Uid, PresenceStatus.Absent, 0);

            }
            catch (Exception ex)
            {
                logger.LogError(ex, "onLogoutManually_Click");
            }
        }
    }
}
