/*
 * Bindable state of a conference control unit: delegate speaker status and icon, volume, equalizer
 * and DSP sub-items, conference mode, delegate count, language, connection, handshake, mute,
 * recording and mute support. Mode, delegate count and language each have a list of choices built
 * from the enum minus its Unknow member, a Current value that feeds a Display text through
 * ToDescriptionString, and a separate Selected value. Setters raise PropertyChanged for themselves
 * and for any property derived from them, without comparing to the old value.
 */
using ConferenceIntegration.Enums;
using ralreRo.Helper.Global;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using Telmelor.Library.Models;

namespace ConferenceIntegration.Models.ControlUnit
{
    public class ControlUnitInfo : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private DelegateSpeakersStatus _delegateSpeakersStatus = DelegateSpeakersStatus.Off;
        public DelegateSpeakersStatus DelegateSpeakersStatus
        {
            get => _delegateSpeakersStatus;
            set
            {
                _delegateSpeakersStatus = value;

                // The icon name is computed here rather than in a getter, so it changes only
                // through this setter; every status other than On, including unlisted values, maps
                // to "VolumeOff".
                switch (_delegateSpeakersStatus)
                {
                    case DelegateSpeakersStatus.On:
                        _delegateSpeakersStatusIcon = "VolumeHigh";
                        break;
                    case DelegateSpeakersStatus.Off:
                        _delegateSpeakersStatusIcon = "VolumeOff";
                        break;
                    default:
                        _delegateSpeakersStatusIcon = "VolumeOff";
                        break;
                }

                NotifyPropertyChanged();
                // Needed because the icon property has no setter to raise its own notification.
                NotifyPropertyChanged(nameof(DelegateSpeakersStatusIcon));
            }
        }

        /// <summary>
        /// Starts as "VolumeOff" to agree with the Off default of the status.
        /// </summary>
        private string _delegateSpeakersStatusIcon = "VolumeOff";
        public string DelegateSpeakersStatusIcon => _delegateSpeakersStatusIcon;

        private bool _delegateSpeakerButtonIsEnable = false;
        public bool DelegateSpeakerButtonIsEnable
        {
            get => _delegateSpeakerButtonIsEnable;
            set
            {
                _delegateSpeakerButtonIsEnable = value;
                NotifyPropertyChanged();
            }
        }



        /// <summary>
        /// Sub-items are created once per instance and cannot be replaced from outside, so bindings
        /// can hold these references and updates go through the items' own properties.
        /// </summary>
        public ControlUnitVolumeItem UnitVolumeLineOut { get; private set; } = new();
        public ControlUnitVolumeItem VolumeLineOut { get; private set; } = new();
        public ControlUnitVolumeItem VolumeLineIn { get; private set; } = new();
        public ControlUnitVolumeItem Alt { get; private set; } = new();
        public ControlUnitVolumeItem Bass { get; private set; } = new();
        public ControlUnitEqualizerItem Equalizer { get; private set; } = new();
        public ControlUnitDspItem DspChannel1 { get; private set; } = new();
        public ControlUnitDspItem DspChannel2 { get; private set; } = new();

        #region Tryb

        /// <summary>
        /// Rebuilt on every read: maps each ConferenceMode except Unknow from its int value to its
        /// description. Members sharing a numeric value would make ToDictionary throw.
        /// </summary>
        public IDictionary<int, string> AvailableConferenceMode
        {
            get => Enum.GetValues(typeof(ConferenceMode)).Cast<ConferenceMode>().Where(x => x != ConferenceMode.Unknow).ToDictionary(t => (int)t, t => t.ToDescriptionString());
        }
        private ConferenceMode _currentConferenceMode = ConferenceMode.Unknow;
        public ConferenceMode CurrentConferenceMode
        {
            get => _currentConferenceMode;
            set
            {
                _currentConferenceMode = value;
                NotifyPropertyChanged();
                NotifyPropertyChanged(nameof(DisplayConferenceMode));
            }
        }
        /// <summary>
        /// Holds an int key in the form AvailableConferenceMode uses, starting at the value of
        /// Unknow, which that dictionary leaves out.
        /// </summary>
        private int _selectedConferenceMode = (int)ConferenceMode.Unknow;
        public int SelectedConferenceMode
        {
            get => _selectedConferenceMode;
            set
            {
                _selectedConferenceMode = value;
                NotifyPropertyChanged();
            }
        }
        /// <summary>
        /// Reads the current mode only; changing SelectedConferenceMode never alters this text.
        /// </summary>
        public string DisplayConferenceMode => _currentConferenceMode.ToDescriptionString();
        #endregion

        #region Liczba delegatów

        /// <summary>
        /// The enum values are read once per instance; the Unknow filter runs again each time the
        /// sequence is enumerated.
        /// </summary>
        private IEnumerable<Speakers> _availableSpeakersAmount = Enum.GetValues(typeof(Speakers)).Cast<Speakers>().Where(x => x != Speakers.Unknow);

        public IEnumerable<Speakers> AvailableSpeakersAmount
        {
            get => _availableSpeakersAmount;
            set
            {
                _availableSpeakersAmount = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Aktualna ilość delegatów z jednostki sterującej
        /// </summary>
        private Speakers _currentSpeakersAmount = Speakers.Unknow;

        public Speakers CurrentSpeakersAmount
        {
            get => _currentSpeakersAmount;
            set
            {
                _currentSpeakersAmount = value;
                NotifyPropertyChanged();
                // DisplaySpeakersAmount derives from this value, so it is notified as well.
                NotifyPropertyChanged(nameof(DisplaySpeakersAmount));
            }
        }
        /// <summary>
        /// Starts at Unknow, a value not offered in AvailableSpeakersAmount.
        /// </summary>
        private Speakers _selectedSpeakersAmount = Speakers.Unknow;
        public Speakers SelectedSpeakersAmount
        {
            get => _selectedSpeakersAmount;
            set
            {
                _selectedSpeakersAmount = value;
                NotifyPropertyChanged();
            }
        }
        /// <summary>
        /// Reflects only CurrentSpeakersAmount, never the selection.
        /// </summary>
        public string DisplaySpeakersAmount => _currentSpeakersAmount.ToDescriptionString();
        #endregion

        #region Język
        /// <summary>
        /// Rebuilt on each read and, unlike AvailableSpeakersAmount, has no setter and raises no
        /// notification.
        /// </summary>
        public IEnumerable<ControlUnitLanguage> AvailableControlUnitLanguage => Enum.GetValues(typeof(ControlUnitLanguage)).Cast<ControlUnitLanguage>().Where(x => x != ControlUnitLanguage.Unknow);
        private ControlUnitLanguage _currentControlUnitLanguage = ControlUnitLanguage.Unknow;
        public ControlUnitLanguage CurrentControlUnitLanguage
        {
            get => _currentControlUnitLanguage;
            set
            {
                _currentControlUnitLanguage = value;
                NotifyPropertyChanged();
                NotifyPropertyChanged(nameof(DisplayControlUnitLanguage));
            }
        }

        /// <summary>
        /// Starts at Unknow, which AvailableControlUnitLanguage leaves out.
        /// </summary>
        private ControlUnitLanguage _selectedControlUnitLanguage = ControlUnitLanguage.Unknow;
        public ControlUnitLanguage SelectedControlUnitLanguage
        {
            get => _selectedControlUnitLanguage;
            set
            {
                _selectedControlUnitLanguage = value;
                NotifyPropertyChanged();
            }
        }
        public string DisplayControlUnitLanguage => _currentControlUnitLanguage.ToDescriptionString();
        #endregion


        private bool _isConnected = false;
        public bool IsConnected
        {
            get => _isConnected;
            set
            {
                _isConnected = value;
                NotifyPropertyChanged();
                // ConnectedVisibility derives from this flag, so it is notified too.
                NotifyPropertyChanged(nameof(ConnectedVisibility));
            }
        }

        /// <summary>
        /// Collapsed rather than Hidden, so bound elements take no layout space while disconnected.
        /// </summary>
        public Visibility ConnectedVisibility => _isConnected ? Visibility.Visible : Visibility.Collapsed;

        /// <summary>
        /// Two separate handshake items, one per direction, each created once and never replaced
        /// from outside.
        /// </summary>
        public ControlUnitHandShakeItem HandshakeRequest { get; private set; } = new();
        public ControlUnitHandShakeItem HandshakeReceive { get; private set; } = new();

        private MicrophoneMuteState _muteState = MicrophoneMuteState.Unmuted;
        public MicrophoneMuteState MuteState
        {
            get => _muteState;
            set
            {
                _muteState = value;
                NotifyPropertyChanged();
            }
        }

        private RecordingStatus _recordingStatus = RecordingStatus.Idle;
        public RecordingStatus RecordingStatus
        {
            get => _recordingStatus;
            set
            {
                _recordingStatus = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Defaults to true, so mute controls count as supported until this is set to false.
        /// </summary>
        private bool _supportsMuteMicrophones = true;
        public bool SupportsMuteMicrophones
        {
            get => _supportsMuteMicrophones;
            set
            {
                _supportsMuteMicrophones = value;
                NotifyPropertyChanged();
            }
        }
    }
}
