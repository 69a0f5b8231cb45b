/*
 * Code-behind for the central unit settings panel: it binds to the shared MainModel, forwards the
 * operator's selections and button presses to the Telmelor device, and keeps the speaker-limit
 * list in step with the configured unit model. FilterSpeakers runs once the control is loaded and
 * again whenever AppSetting reports a change to ControlUnitModel. The selection, read-config and
 * firmware handlers first check ControlUnitInfo.IsConnected and do nothing while disconnected. The
 * mute, unmute and recording handlers send without that check. Recording state is kept locally in
 * ControlUnitInfo.RecordingStatus and updated as soon as the command is sent.
 */
using ConferenceIntegration.Models.Global;
using ConferenceIntegration.Models.Setting;
using ConferenceIntegration.Services.Interfaces;
using Microsoft.Extensions.Logging;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telmelor.Library.Interfaces;
using Telmelor.Library.Models;

namespace ConferenceIntegration.Views
{
    /// <summary>
    /// Interaction logic for CentralUnitControl.xaml
    /// </summary>
    public partial class CentralUnitControl : UserControl
    {
        #region Set declartion

        private readonly ILogger<CentralUnitControl> logger;
        private readonly ITelmelorDevice _telmelor;
        private readonly ILanguageSwitcher _languageSwitcher;
        /// <summary>
        /// Its ControlUnitModel decides which speaker limits are offered, and its PropertyChanged
        /// event is subscribed in the constructor.
        /// </summary>
        private readonly AppSetting appSetting;
        /// <summary>
        /// Shared state that is also the DataContext; ControlUnitInfo holds the connection flag,
        /// the values sent to the device and the recording status.
        /// </summary>
        private readonly MainModel mainModel;

        #endregion Set declartion

        #region Initializer

        /// <summary>
        /// Konstruktor inicjalizacji
        /// </summary>

        public CentralUnitControl( ILogger<CentralUnitControl> logger, AppSetting appSetting, MainModel mainModel, ITelmelorDevice telmelor, ILanguageSwitcher languageSwitcher)
        {
            this.appSetting = appSetting;
            this.logger = logger;
            this.appSetting = appSetting;
            this.mainModel = mainModel;
            _telmelor = telmelor;
            _languageSwitcher = languageSwitcher;

            // Set before InitializeComponent so bindings created while the XAML loads resolve
            // against MainModel from the start.
            DataContext = mainModel;
            this.appSetting.PropertyChanged += AppSetting_PropertyChanged;
            InitializeComponent();

            // FilterSpeakers is deferred to Loaded so the speaker list is filled when the control
            // is shown, even if ControlUnitModel never changes afterwards.
            Loaded += CentralUnitControl_Loaded;
        }

        #endregion Initializer

        #region Logic

        private void CentralUnitControl_Loaded(object sender, RoutedEventArgs e)
        {
            FilterSpeakers();
        }

        private void AppSetting_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            try
            {
                // An empty or null property name, which by convention means every property
                // changed, lands in the catch below and is only logged, so the list is not
                // refiltered in that case.
                if (string.IsNullOrEmpty(e.PropertyName))
                    throw new ArgumentNullException(nameof(e.PropertyName));

                // Case-insensitive match on the property name; changes to any other setting are
                // ignored here.
                if (e.PropertyName.Equals(nameof(appSetting.ControlUnitModel), StringComparison.OrdinalIgnoreCase))
                {
                    FilterSpeakers();
                }
            }
            catch (Exception exp)
            {
                logger.LogError(exp, nameof(AppSetting_PropertyChanged));
            }
        }

        /// <summary>
        /// This rebuilds the speaker-limit choices for the selected unit model. The unset value
        /// (Unknow) is removed for VISDCP1000, VISDCP2000D and VISDCP2000W. Any other model keeps
        /// the previous list untouched.
        /// </summary>
        private void FilterSpeakers()
        {
            // Example: with VISDCP2000W configured the list becomes every Speakers value except
            // Unknow. The enum is re-read on each call, so any Speakers member other than Unknow
            // is offered.
            switch (appSetting.ControlUnitModel)
            {
                case ControlUnitModel.VISDCP1000:
                    mainModel.ControlUnitInfo.AvailableSpeakersAmount = Enum.GetValues(typeof(Speakers))
                                             .Cast<Speakers>()
                                             .Where(x => x != Speakers.Unknow);
                    break;

                case ControlUnitModel.VISDCP2000D:
                case ControlUnitModel.VISDCP2000W:
                    mainModel.ControlUnitInfo.AvailableSpeakersAmount = Enum.GetValues(typeof(Speakers))
                                             .Cast<Speakers>()
                                             .Where(x => x != Speakers.Unknow);
                    break;
            }
        }

        private void readDeviceConfig_Click(object sender, RoutedEventArgs e)
        {
            // The warning comes before the connection check, so a disconnected user still sees it
            // and then nothing is sent; choosing Cancel stops here.
            var result = MessageBox.Show(_languageSwitcher.GetTransalte("ControlUnitViewReadSettnigsWarningBody"), _languageSwitcher.GetTransalte("ControlUnitViewReadSettnigsWarning"), MessageBoxButton.OKCancel, MessageBoxImage.Warning);
            if(result == MessageBoxResult.Cancel)
                return;

            if (!mainModel.ControlUnitInfo.IsConnected)
                return;

            // Asks the device for its current settings; the reply is not handled in this method.
            _telmelor.GetCurrentConfiguration();
        }

        private void conferenceModeSelect_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!mainModel.ControlUnitInfo.IsConnected)
                return;

            // Mode and speaker limit always travel together, so changing either combo box resends
            // the pair; SelectedConferenceMode is cast because the model holds it in a type other
            // than ConferenceMode.
            _telmelor.SetConferenceModeSpeakers((ConferenceMode)mainModel.ControlUnitInfo.SelectedConferenceMode, mainModel.ControlUnitInfo.SelectedSpeakersAmount);
        }

        private void speakersAmountSelect_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!mainModel.ControlUnitInfo.IsConnected)
                return;

            // Same call as the mode handler, so the device receives the new limit together with
            // the currently selected mode.
            _telmelor.SetConferenceModeSpeakers((ConferenceMode)mainModel.ControlUnitInfo.SelectedConferenceMode, mainModel.ControlUnitInfo.SelectedSpeakersAmount);
        }

        private void controlUnitLanguage_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!mainModel.ControlUnitInfo.IsConnected) return;

            _telmelor.SetControlUnitLanguage(mainModel.ControlUnitInfo.SelectedControlUnitLanguage);
        }

        private void showFWMicrophone_Click(object sender, RoutedEventArgs e)
        {
            if(!mainModel.ControlUnitInfo.IsConnected) return;

            _telmelor.ShowFirmwareOnMicrohone();
        }

        private void hideFWMicrophone_Click(object sender, RoutedEventArgs e)
        {
            if (!mainModel.ControlUnitInfo.IsConnected) return;

            _telmelor.HideFirmwareOnMicrohone();
        }

        private void muteMicrophones_Click(object sender, RoutedEventArgs e)
        {
            // Sent whether or not ControlUnitInfo.IsConnected is set.
            _telmelor.MuteMicrophones();
        }

        private void disableChairmanMuteFunction_Click(object sender, RoutedEventArgs e)
        {
            _telmelor.UnmuteMicrophones();
        }

        private void startRecording_Click(object sender, RoutedEventArgs e)
        {
            // A second click while already Recording sends nothing. The status is set right after
            // the call, without waiting for any confirmation, so it reflects what was requested.
            if (mainModel.ControlUnitInfo.RecordingStatus != Enums.RecordingStatus.Recording)
            {
                _telmelor.StartRecording();
                mainModel.ControlUnitInfo.RecordingStatus = Enums.RecordingStatus.Recording;
            }
        }

        private void stopRecording_Click(object sender, RoutedEventArgs e)
        {
            // Stop is sent from any state other than Idle, then the status returns to Idle;
            // clicking stop again sends nothing.
            if (mainModel.ControlUnitInfo.RecordingStatus != Enums.RecordingStatus.Idle)
            {
                _telmelor.StopRecording();
                mainModel.ControlUnitInfo.RecordingStatus = Enums.RecordingStatus.Idle;
            }
        }

        #endregion Logic
    }
}
