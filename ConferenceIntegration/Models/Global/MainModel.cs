/*
 * Root view model that builds the application's sub-models and holds a few global display
 * settings. Each sub-model is created along with MainModel; the setters are private and nothing
 * here reassigns them. Bindings can therefore use paths such as TelmelorDiagnostics.FilteredItems
 * and rely on each sub-model to raise its own changes. WorkMode drives three derived properties,
 * and its setter raises a change for each of them, so one assignment updates every dependent
 * control.
 */
using ConferenceIntegration.Enums;
using ConferenceIntegration.Models.Common;
using ConferenceIntegration.Models.Diagnostics;
using ConferenceIntegration.Models.Global;
using ConferenceIntegration.Models.Internationals;
using ConferenceIntegration.Models.Microphone;
using ConferenceIntegration.Models.Notification;
using ConferenceIntegration.Models.Presence;
using ConferenceIntegration.Models.Test;
using ConferenceIntegration.Models.User;
using ConferenceIntegration.Models.Voting;
using ConferenceIntegration.Models.ControlUnit;
using MaterialDesignThemes.Wpf;
using System;
using System.ComponentModel;
using System.Net.NetworkInformation;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Diagnostics;
using System.Windows.Input;
using ConferenceIntegration.Models.Camera;
using ConferenceIntegration.Models.Menu;

namespace ConferenceIntegration.Models.Global
{
    public class MainModel : INotifyPropertyChanged
    {
        // Models
        public ISnackbarMessageQueue SnackbarMessageQueue { get; private set; } = new SnackbarMessageQueue(TimeSpan.FromSeconds(value: 3));
        /// <summary>
        /// Starts with every component status, desired and actual state at Disconnected.
        /// </summary>
        public ApplicationComponentStatus ApplicationComponentStatus { get; private set; } = new ApplicationComponentStatus();
        public ControlUnitInfo ControlUnitInfo { get; private set; } = new ControlUnitInfo();
        public CameraInfo CameraInfo { get; private set; } = new CameraInfo();
        public MenuModel Menu { get; private set; } = new MenuModel();
        public I18nWrapper I18n { get; private set; } = new I18nWrapper();
        public NotificationModel Notification { get; private set; } = new NotificationModel();
        public MicrophoneGlobalModel Microphone { get; private set; } = new MicrophoneGlobalModel();
        public UserModel Users { get; private set; } = new UserModel();
        public DiagnosticsModel TelmelorDiagnostics { get; private set; } = new DiagnosticsModel();
        public VotingModel Voting { get; private set; } = new VotingModel();
        public TestModel Test { get; private set; } = new TestModel();
        public PresenceModel Presence { get; private set; } = new PresenceModel();


        private ApplicationMode _applicationMode = ApplicationMode.Production;
        public ApplicationMode ApplicationMode
        {
            get
            {
                return _applicationMode;
            }

            set
            {
                _applicationMode = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Starts in Integration, so IsTestWorkMode is false, the button reads "Uruchom" and
        /// IsInTestMode is Hidden until WorkMode becomes Test.
        /// </summary>
        private WorkMode _workMode = WorkMode.Integration;
        public WorkMode WorkMode
        {
            get
            {
                return _workMode;
            }

            set
            {
                _workMode = value;
                NotifyPropertyChanged();
                // The three derived properties have no setters and are computed from WorkMode on
                // read. They are named here as literal strings, which must match the property
                // names exactly for bindings to refresh.
                NotifyPropertyChanged("IsTestWorkMode");
                NotifyPropertyChanged("ToogleWorkModeButtonContent");
                NotifyPropertyChanged("IsInTestMode");
            }
        }

        public bool IsTestWorkMode => WorkMode == WorkMode.Test;

        /// <summary>
        /// Button label: "Zakończ" in Test mode, otherwise "Uruchom".
        /// </summary>
        public string ToogleWorkModeButtonContent => WorkMode == WorkMode.Test ? "Zakończ" : "Uruchom";

        /// <summary>
        /// Uses Hidden rather than Collapsed, so a bound element outside Test mode is invisible but
        /// keeps its layout space.
        /// </summary>
        public Visibility IsInTestMode => WorkMode == WorkMode.Test ? Visibility.Visible : Visibility.Hidden;

        private int _titleControlFontSize = 24;
        public int TitleControlFontSize { get => _titleControlFontSize; set { _titleControlFontSize = value; NotifyPropertyChanged(); } }

        private string _appVersion = string.Empty;
        public string AppVersion { get => _appVersion; set { _appVersion = value; NotifyPropertyChanged(); } }

        private bool _appConnected = false;
        public bool AppConnected { get => _appConnected; set { _appConnected = value; NotifyPropertyChanged(); } }

        private Cursor _appCursor = Cursors.Arrow;
        public Cursor AppCursor { get => _appCursor; set { _appCursor = value; NotifyPropertyChanged(); } }

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (PropertyChanged != null)
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
