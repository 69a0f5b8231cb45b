/*
 * Bindable row for one selectable camera with number, IP address and enabled flag. Each setter
 * raises PropertyChanged, even when the value is unchanged, and setting No also notifies
 * DisplayCameraName because that text is derived from it.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ConferenceIntegration.Models.Camera
{
    public class CameraAvailableItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private int _no = -1;
        public int No
        {
            get => _no;
            set
            {
                _no = value;
                NotifyPropertyChanged();
                NotifyPropertyChanged(nameof(DisplayCameraName));
            }
        }
        
        /// <summary>
        /// No = 2 gives "Kamera #2"; an item whose No was never set shows "Kamera #-1".
        /// </summary>
        public string DisplayCameraName => $"Kamera #{No}";

        private string _ipAddress = string.Empty;
        public string IpAddress
        {
            get => _ipAddress;
            set
            {
                _ipAddress = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Writing this public field directly skips the notification that IsEnabled raises, so
        /// bound views are not told of the change.
        /// </summary>
        public bool _isEnabled = false;

        public bool IsEnabled
        {
            get => _isEnabled;
            set
            {
                _isEnabled = value;
                NotifyPropertyChanged();
                
            }
        }
    }
}
