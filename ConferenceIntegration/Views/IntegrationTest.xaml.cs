/*
 * Test panel that sends single commands to the Telmelor device for one microphone whose ID is
 * typed into textMicID. Most buttons go through CallForMicrophone, which parses the ID, runs the
 * command and logs any failure under the handler's name. The NFC buttons call the device directly
 * without an ID.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Telmelor.Library.Interfaces;

namespace ConferenceIntegration.Views
{
    /// <summary>
    /// Logika interakcji dla klasy IntegrationTest.xaml
    /// </summary>
    public partial class IntegrationTest : UserControl
    {
        private readonly ILogger<IntegrationTest> _logger;
        private readonly ITelmelorDevice _telmelor;

        public IntegrationTest(ILogger<IntegrationTest> logger, ITelmelorDevice telmelor)
        {
            _logger = logger;
            _telmelor = telmelor;
            InitializeComponent();
        }

        /// <summary>
        /// Parses the raw text on every call: "12" gives 12, empty or non-numeric text throws
        /// FormatException, and a number outside the int range throws OverflowException. It is
        /// public, so callers outside CallForMicrophone receive those exceptions directly.
        /// </summary>
        public int GetMicrophoneID()
        {
            return Convert.ToInt32(textMicID.Text);
        }

        /// <summary>
        /// Sends one device command for the microphone in textMicID; a bad entry is only logged.
        /// </summary>
        private void CallForMicrophone(Action<int> command, [CallerMemberName] string caller = "")
        {
            try
            {
                // The ID is parsed inside the try, so bad input and exceptions from the device
                // command itself are both caught.
                command(GetMicrophoneID());
            }
            catch (Exception ex)
            {
                // CallerMemberName fills caller with the handler's name, for example ledOff_Click,
                // which becomes the log message.
                _logger.LogError(ex, caller);
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
        }

        private void logoutMicrophone_Click(object sender, RoutedEventArgs e)
        {
            CallForMicrophone(_telmelor.LogoutMicrophone);
        }

        private void EnabeMicrophoneVote_Click(object sender, RoutedEventArgs e)
        {
            // The vote commands take a collection of microphones, so the single ID is wrapped in a
            // one-element array.
            CallForMicrophone(id => _telmelor.EnableVoteOnMicrophones(new[] { id }));
        }

        private void DisableMicrophoneVote_Click(object sender, RoutedEventArgs e)
        {
            CallForMicrophone(id => _telmelor.DisableVoteOnMicrophones(new[] { id }));
        }

        private void TurnOnNFC_Click(object sender, RoutedEventArgs e)
        {
            // NFC mode needs no microphone ID and bypasses CallForMicrophone, so an exception here
            // is not logged by this class.
            _telmelor.EnableNFCMode();
        }

        private void TurnOffNFC_Click(object sender, RoutedEventArgs e)
        {
            _telmelor.DisableNFCMode();
        }

        private void EnableVote_Click(object sender, RoutedEventArgs e)
        {
            CallForMicrophone(_telmelor.EnableVote);
        }

        private void DisableVote_Click(object sender, RoutedEventArgs e)
        {
            CallForMicrophone(_telmelor.DisableVote);
        }

        private void MicrophoneOn_Click(object sender, RoutedEventArgs e)
        {
            CallForMicrophone(_telmelor.TurnMicrophoneOn);
        }

        private void MicrophoneOff_Click(object sender, RoutedEventArgs e)
        {
            CallForMicrophone(_telmelor.TurnMicrophoneOff);
        }

        private void RejectRequest_Click(object sender, RoutedEventArgs e)
        {
            CallForMicrophone(_telmelor.RejectRequest);
        }

        private void CheckAttends_Click(object sender, RoutedEventArgs e)
        {
        }

        private void EndCheckAttends_Click(object sender, RoutedEventArgs e)
        {
        }

        private void ledOff_Click(object sender, RoutedEventArgs e)
        {
            CallForMicrophone(_telmelor.IndicatorTurnOff);
        }

        private void ledRedOn_Click(object sender, RoutedEventArgs e)
        {
            CallForMicrophone(_telmelor.IndicatorRedTurnOn);
        }

        private void ledGreenOn_Click(object sender, RoutedEventArgs e)
        {
            CallForMicrophone(_telmelor.IndicatorGreenTurnOn);
        }
    }
}
