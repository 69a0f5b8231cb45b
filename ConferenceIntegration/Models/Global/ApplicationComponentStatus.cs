/*
 * Each property stores an ApplicationComponentState and starts at Disconnected. All properties
 * except DesireApplicationState raise PropertyChanged under their own name on every assignment,
 * even when the value is unchanged. DesireApplicationState is a plain stored value, so bound views
 * do not see it change.
 */
using ConferenceIntegration.Enums;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ConferenceIntegration.Models.Global
{
    /// <summary>
    /// Connection state of the session service API, its web socket and the Telmelor system, plus
    /// the desired and actual state of the whole application. Everything starts as Disconnected.
    /// </summary>
    public class ApplicationComponentStatus : INotifyPropertyChanged
    {
        private ApplicationComponentState _ralreRoApiStatus = ApplicationComponentState.Disconnected;
        public ApplicationComponentState ralreRoApiStatus
        {
            get => _ralreRoApiStatus;
            set
            {
                _ralreRoApiStatus = value;
                NotifyPropertyChanged();
            }
        }

        private ApplicationComponentState _ralreRoWebSocketStatus = ApplicationComponentState.Disconnected;
        public ApplicationComponentState ralreRoWebSocketStatus
        {
            get => _ralreRoWebSocketStatus;
            set
            {
                _ralreRoWebSocketStatus = value;
                NotifyPropertyChanged();
            }
        }

        private ApplicationComponentState _telmelorStatus = ApplicationComponentState.Disconnected;
        public ApplicationComponentState TelmelorStatus
        {
            get => _telmelorStatus;
            set
            {
                _telmelorStatus = value;
                NotifyPropertyChanged();
            }
        }

        private ApplicationComponentState _desireApplicationState = ApplicationComponentState.Disconnected;
        public ApplicationComponentState DesireApplicationState
        {
            get => _desireApplicationState;
            set
            {
                // No notification is raised here. A view bound to DesireApplicationState keeps
                // showing the value it last read until it refreshes for some other reason.
                _desireApplicationState = value;
            }
        }

        private ApplicationComponentState _actualApplicationState = ApplicationComponentState.Disconnected;
        public ApplicationComponentState ActualApplicationState
        {
            get => _actualApplicationState;
            set
            {
                _actualApplicationState = value;
                NotifyPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Setters call this without an argument, so CallerMemberName supplies the property's own
        /// name. The null check skips raising the event when there are no subscribers.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] string? propertyName = "")
        {
            if (PropertyChanged != null)
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
