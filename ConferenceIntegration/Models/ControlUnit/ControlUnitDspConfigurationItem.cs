/*
 * Bindable on/off state for one DSP function. IsActive records whether the function is on and
 * IsEnable whether it may be changed, and Display turns IsActive into a text label.
 */
using ConferenceIntegration.Models.Common;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ConferenceIntegration.Models.ControlUnit
{
    public class ControlUnitDspConfigurationItem : INotifyPropertyChanged
    {
        private bool _isActive = false;
        public bool IsActive
        {
            get
            {
                return _isActive;
            }
            set
            {
                _isActive = value;
                NotifyPropertyChanged();
                // Display has no setter and is computed from _isActive on each read, so bound
                // labels only refresh because of this extra notification.
                NotifyPropertyChanged("Display");
            }
        }

        private bool _isEnable = true;
        public bool IsEnable
        {
            get
            {
                return _isEnable;
            }
            set
            {
                _isEnable = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Gives "Aktywny" when active and "Nieaktywny" otherwise. With the default _isActive of
        /// false, it starts as "Nieaktywny".
        /// </summary>
        public string Display => _isActive ? "Aktywny" : "Nieaktywny";

        public event PropertyChangedEventHandler? PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName] string? propertyName = "")
        {
            if (PropertyChanged != null)
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
