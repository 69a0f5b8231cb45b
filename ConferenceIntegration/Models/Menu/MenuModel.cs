/*
 * Builds the four side-menu entries once, in the constructor. Each entry gets a Material Design
 * icon and a fixed title, and is visible. Their setters are private and nothing here reassigns
 * them, so bindings can point directly at ControlUnit, Microphone, Audio or Camera.
 */
using MaterialDesignThemes.Wpf;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Timers;
using System.Windows;
using System.Windows.Controls;

namespace ConferenceIntegration.Models.Menu
{
    public class MenuModel : INotifyPropertyChanged
    {
        public MenuItem ControlUnit { get; private set; }
        public MenuItem Microphone { get; private set; }
        public MenuItem Audio { get; private set; }
        public MenuItem Camera { get; private set; }

        public MenuModel()
        {
            // Every entry starts with IsEnable false and Visibility.Visible, so it is shown but
            // disabled until other code enables it.
            ControlUnit = new MenuItem()
            {
                Icon = PackIconKind.Cpu64Bit,
                IsEnable = false,
                Title = "Jednostka centralna",
                Visible = Visibility.Visible
            };

            Microphone = new MenuItem()
            {
                Icon = PackIconKind.Microphone,
                IsEnable = false,
                Title = "Mikrofony",
                Visible = Visibility.Visible
            };

            Audio = new MenuItem()
            {
                Icon = PackIconKind.Tune,
                IsEnable = false,
                Title = "Audio",
                Visible = Visibility.Visible
            };

            Camera = new MenuItem()
            {
                Icon = PackIconKind.Cctv,
                IsEnable = false,
                Title = "Kamery",
                Visible = Visibility.Visible
            };
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (PropertyChanged != null)
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
