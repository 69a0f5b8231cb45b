using System;
using System.Windows;
using System.Windows.Controls;

namespace ConferenceIntegration.Views
{
    /// <summary>
    /// Logika interakcji dla klasy IntegrationTest.xaml
    /// </summary>
    public partial class IntegrationTest : UserControl
    {
        public IntegrationTest()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Convert.ToInt32 returns 0 for a null Text. An empty or non-numeric entry throws
        /// FormatException, and a value outside the Int32 range throws OverflowException. Callers
        /// must handle these.
        /// </summary>
        public int GetMicrophoneID()
        {
            return Convert.ToInt32(textMicID.Text);
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
        }

        private void logoutMicrophone_Click(object sender, RoutedEventArgs e)
        {
        }

        private void TurnOnNFC_Click(object sender, RoutedEventArgs e)
        {
        }

        private void TurnOffNFC_Click(object sender, RoutedEventArgs e)
        {
        }

        private void EnableVote_Click(object sender, RoutedEventArgs e)
        {
        }

        private void DisableVote_Click(object sender, RoutedEventArgs e)
        {
        }

        private void MicrophoneOn_Click(object sender, RoutedEventArgs e)
        {
        }

        private void MicrophoneOff_Click(object sender, RoutedEventArgs e)
        {
        }

        private void RejectRequest_Click(object sender, RoutedEventArgs e)
        {
        }

        private void CheckAttends_Click(object sender, RoutedEventArgs e)
        {
        }

        private void EndCheckAttends_Click(object sender, RoutedEventArgs e)
        {
        }

        private void ledOff_Click(object sender, RoutedEventArgs e)
        {
        }

        private void ledRedOn_Click(object sender, RoutedEventArgs e)
        {
        }

        private void ledGreenOn_Click(object sender, RoutedEventArgs e)
        {
        }
    }
}
