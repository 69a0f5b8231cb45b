using ConferenceIntegration.Enums;
using ConferenceIntegration.Helpers.Linq;
using ralreRo.Helper.Global;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Media;
using System.Windows;
using System.Linq;
using System;
using Telmelor.Library.Receiver.Parser.Struct;

namespace ConferenceIntegration.Models.Microphone;

/// <summary>
/// One microphone row. The Human* properties hold display text that the matching setters keep in
/// step. The model is held twice, as text and as an enum.
/// </summary>
public class MicrophoneItem : INotifyPropertyChanged
{
    public int MicrophoneID
    {
        get { return _microphoneID; }
        set
        {
            _microphoneID = value;
            NotifyPropertyChanged();
        }
    }

    public string Name
    {
        get { return _name; }
        set
        {
            _name = value;
            NotifyPropertyChanged();
        }
    }

    public OnlineStatus OnlineStatus
    {
        get { return _onlineStatus; }
        set
        {
            _onlineStatus = value;
            NotifyPropertyChanged();
        }
    }

    public MicrophoneState State
    {
        get { return _state; }
        set
        {
            _state = value;
            // Only On, Off and Pending set text; any other state keeps the previous text.
            switch (_state)
            {
                case MicrophoneState.On:
                    _humanMicrophoneState = "Włączony";
                    break;
                case MicrophoneState.Off:
                    _humanMicrophoneState = "Wyłączony";
                    break;
                case MicrophoneState.Pending:
                    _humanMicrophoneState = "Oczekuje";
                    break;
            }
            NotifyPropertyChanged();
            NotifyPropertyChanged("HumanMicrophoneState");
        }
    }

    public string HumanMicrophoneState
    {
        get { return _humanMicrophoneState; }
    }


    public MicrohponeType Type
    {
        get { return _type; }
        set
        {
            _type = value;
            NotifyPropertyChanged();
        }
    }

    public ushort BatteryLevel
    {
        get { return _batteryLevel; }
        set
        {
            _batteryLevel = value;
            NotifyPropertyChanged();
        }
    }



    public IDictionary<int, string> AvailableMicrophoneModels
    {
        get { return Enum.GetValues(typeof(MicrophoneModel)).Cast<MicrophoneModel>().ToDictionary(t => (int)t, t => t.ToDescriptionString()); }
    }

    public int SelectedMicrophoneModel
    {
        get { return (int)_selectedMicrophoneModel; }
        set
        {
            // The int is cast without a range check. Values outside the enum fall to the default
            // branches: not wireless, generic picture. MicrophoneModelHuman is left unchanged, so
            // InternalMicrophoneModel can then differ from this value.
            _selectedMicrophoneModel = (MicrophoneModel)value;
            NotifyPropertyChanged();
            NotifyPropertyChanged("IsWireless");
            NotifyPropertyChanged("VisibilityForWireless");
            NotifyPropertyChanged("MicrophoneImage");
            NotifyPropertyChanged("NfcSlotType");
        }
    }

    public string MicrophoneModelHuman
    {
        get { return _microphoneModel; }
        set
        {
            _microphoneModel = value;
            // Hyphens are removed before parsing, so "VIS-DCDT" becomes "VISDCDT"; None is passed
            // as the default. This also overwrites any model set through SelectedMicrophoneModel.
            _selectedMicrophoneModel = value.Replace("-", "").ToEnum<MicrophoneModel>(MicrophoneModel.None);
            NotifyPropertyChanged();
            NotifyPropertyChanged("SelectedMicrophoneModel");
            NotifyPropertyChanged("InternalMicrophoneModel");
            NotifyPropertyChanged("IsWireless");
            NotifyPropertyChanged("VisibilityForWireless");
            NotifyPropertyChanged("MicrophoneImage");
            NotifyPropertyChanged("NfcSlotType");
        }
    }

    /// <summary>
    /// Re-parsed from the text on every read and used by the type filter. It ignores
    /// SelectedMicrophoneModel.
    /// </summary>
    public MicrophoneModel InternalMicrophoneModel
    {
        get
        {
            return MicrophoneModelHuman.Replace("-", string.Empty).ToEnum<MicrophoneModel>(MicrophoneModel.None);
        }
    }


    public bool IsWireless
    {
        get
        {
            // Driven by the selected enum, not by the text. Models not listed, including None,
            // count as wired.
            switch (_selectedMicrophoneModel)
            {
                case MicrophoneModel.VISWDDT:
                case MicrophoneModel.VISWDCT:
                case MicrophoneModel.VISWVDT:
                case MicrophoneModel.VISWVCT:
                case MicrophoneModel.VISWVDICT:
                case MicrophoneModel.VISWVCICT:
                case MicrophoneModel.VISMAW:
                    return true;
                case MicrophoneModel.VISDEDT:
                case MicrophoneModel.VISDECT:
                case MicrophoneModel.VISDCDT:
                case MicrophoneModel.VISDCCT:
                case MicrophoneModel.VISDVCT:
                case MicrophoneModel.VISDVDT:
                case MicrophoneModel.VISDIDT:
                case MicrophoneModel.VISDICT:
                case MicrophoneModel.VISDVCICT:
                case MicrophoneModel.VISDVDICT:
                case MicrophoneModel.VISMAU:
                case MicrophoneModel.VISDCDF:
                case MicrophoneModel.VISDCCF:
                case MicrophoneModel.VISDVUFS1:
                    return false;
                default:
                    return false;
            }
        }
    }

    public Visibility VisibilityForWireless
    {
        get { return IsWireless ? Visibility.Visible : Visibility.Collapsed; }
    }

    public bool IsVoting
    {
        get { return _isVoting; }
        set
        {
            _isVoting = value;
            NotifyPropertyChanged();
            NotifyPropertyChanged("HumanIsVoting");
        }
    }

    public string HumanIsVoting
    {
        get { return _isVoting ? "Tak" : "Nie"; }
    }

    public string MicrophoneImage
    {
        get
        {
            // Several models reuse another model's picture: VISWDDT shows visdcdt.png and VISMAU
            // shows vismaw.png. Names are lower-cased, so resource files must be named in lower
            // case, e.g. "/Resource/visdedt.png". Unlisted models, including None, get the generic
            // icon.
            switch (_selectedMicrophoneModel)
            {
                case MicrophoneModel.VISDEDT:
                    return $@"/Resource/{_selectedMicrophoneModel.ToString().ToLower()}.png";
                case MicrophoneModel.VISDECT:
                    return $@"/Resource/{_selectedMicrophoneModel.ToString().ToLower()}.png";
                case MicrophoneModel.VISWDDT:
                    return $@"/Resource/{MicrophoneModel.VISDCDT.ToString().ToLower()}.png";
                case MicrophoneModel.VISWDCT:
                    return $@"/Resource/{MicrophoneModel.VISDCCT.ToString().ToLower()}.png";
                case MicrophoneModel.VISMAW:
                    return $@"/Resource/{_selectedMicrophoneModel.ToString().ToLower()}.png";
                case MicrophoneModel.VISMAU:
                    return $@"/Resource/{MicrophoneModel.VISMAW.ToString().ToLower()}.png";
                case MicrophoneModel.VISDICT:
                    return $@"/Resource/{_selectedMicrophoneModel.ToString().ToLower()}.png";
                case MicrophoneModel.VISDIDT:
                    return $@"/Resource/{_selectedMicrophoneModel.ToString().ToLower()}.png";
                case MicrophoneModel.VISDVUFS1:
                    return $@"/Resource/{_selectedMicrophoneModel.ToString().ToLower()}.png";
                case MicrophoneModel.VISDCCF:
                    return $@"/Resource/{_selectedMicrophoneModel.ToString().ToLower()}.png";
                case MicrophoneModel.VISDCDF:
                    return $@"/Resource/{_selectedMicrophoneModel.ToString().ToLower()}.png";
                case MicrophoneModel.VISDCDT:
                    return $@"/Resource/{_selectedMicrophoneModel.ToString().ToLower()}.png";
                case MicrophoneModel.VISDCCT:
                    return $@"/Resource/{_selectedMicrophoneModel.ToString().ToLower()}.png";
                case MicrophoneModel.VISWVCICT:
                    return $@"/Resource/{MicrophoneModel.VISDICT.ToString().ToLower()}.png";
                case MicrophoneModel.VISWVDICT:
                    return $@"/Resource/{MicrophoneModel.VISDIDT.ToString().ToLower()}.png";
                case MicrophoneModel.VISDVCT:
                    return $@"/Resource/{_selectedMicrophoneModel.ToString().ToLower()}.png";
                case MicrophoneModel.VISDVDT:
                    return $@"/Resource/{_selectedMicrophoneModel.ToString().ToLower()}.png";
                case MicrophoneModel.VISWVDT:
                    return $@"/Resource/{MicrophoneModel.VISDVDT.ToString().ToLower()}.png";
                case MicrophoneModel.VISWVCT:
                    return $@"/Resource/{MicrophoneModel.VISDVCT.ToString().ToLower()}.png";
                case MicrophoneModel.VISDVCICT:
                    return $@"/Resource/{MicrophoneModel.VISDICT.ToString().ToLower()}.png";
                case MicrophoneModel.VISDVDICT:
                    return $@"/Resource/{MicrophoneModel.VISDIDT.ToString().ToLower()}.png";
                default:
                    return $@"/Resource/microphone-icon.png";
            }
        }
    }

    public bool IsNFC
    {
        get { return _isNFC; }
        set
        {
            _isNFC = value;
            NotifyPropertyChanged();
            NotifyPropertyChanged("HumanIsNFC");
            // NfcSlotType depends on IsNFC, so it is raised here as well.
            NotifyPropertyChanged("NfcSlotType");
        }
    }

    public string HumanIsNFC
    {
        get { return _isNFC ? "Tak" : "Nie"; }
    }

    public bool IsPiority
    {
        get { return _isPiority; }
        set
        {
            _isPiority = value;
            NotifyPropertyChanged();
            NotifyPropertyChanged("HumanPiority");
        }
    }

    public string HumanPiority
    {
        get { return _isPiority ? "Tak" : "Nie"; }
    }

    public SignalStrength SignalStrenghtBars
    {
        get { return _signalStrenghtBars; }
        set
        {
            _signalStrenghtBars = value;
            // Values not listed leave the previous text in place.
            switch (_signalStrenghtBars)
            {
                case SignalStrength.Excellent:
                    _humanSignalStrength = "Znakomity";
                    break;
                case SignalStrength.Good:
                    _humanSignalStrength = "Dobry";
                    break;
                case SignalStrength.NoSignal:
                    _humanSignalStrength = "Brak sygnału";
                    break;
                case SignalStrength.Bad:
                    _humanSignalStrength = "Zły";
                    break;
                case SignalStrength.Weak:
                    _humanSignalStrength = "Słaby";
                    break;
                default:
                    break;
            }
            NotifyPropertyChanged("HumanSignalStrength");
            NotifyPropertyChanged();
        }
    }

    public string HumanSignalStrength
    {
        get { return _humanSignalStrength; }
    }

    public uint SignalStrenghtValue
    {
        get { return _signalStrenghtValue; }
        set
        {
            _signalStrenghtValue = value;
            NotifyPropertyChanged();
        }
    }

    public bool MicrophoneVoteDevotionStatus
    {
        get { return _microphoneVoteDevotionStatus; }
        set
        {
            _microphoneVoteDevotionStatus = value;
            NotifyPropertyChanged();
            NotifyPropertyChanged("MicrophoneVoteDevotionHumanStatus");
        }
    }

    public string MicrophoneVoteDevotionHumanStatus
    {
        get { return _microphoneVoteDevotionStatus ? "Oczekuje" : "Poza głosowaniem"; }
    }

    public SolidColorBrush Color
    {
        get { return _color; }
        set
        {
            _color = value;
            NotifyPropertyChanged();
        }
    }

    public SolidColorBrush MouseOverColor
    {
        get { return _mouseOverColor; }
        set
        {
            _mouseOverColor = value;
            NotifyPropertyChanged();
        }
    }

    public bool IsItemVisible
    {
        get { return _isItemVisible; }
        set
        {
            _isItemVisible = value;
            NotifyPropertyChanged();
            NotifyPropertyChanged("ItemVisibility");
        }
    }

    public Visibility ItemVisibility
    {
        get { return _isItemVisible ? Visibility.Visible : Visibility.Collapsed; }
    }

    /// <summary>
    /// Models for which NfcSlotType reports Slot. The set is built per instance in the
    /// constructor.
    /// </summary>
    private HashSet<MicrophoneModel> microphoneWithNfcSlot;

    private int _microphoneID;
    private string _name;
    private OnlineStatus _onlineStatus;
    private MicrophoneState _state;
    private string _humanMicrophoneState;
    private MicrohponeType _type;
    private ushort _batteryLevel;
    private MicrophoneModel _selectedMicrophoneModel;
    private string _microphoneModel;
    private bool _isVoting;
    private bool _isNFC;
    private bool _isPiority;
    private SignalStrength _signalStrenghtBars;
    private string _humanSignalStrength;
    private uint _signalStrenghtValue;
    private bool _microphoneVoteDevotionStatus;
    private SolidColorBrush _color;
    private SolidColorBrush _mouseOverColor;
    private bool _isItemVisible;

    public MicrophoneNFCSlotType NfcSlotType
    {
        // Three outcomes: None when IsNFC is false, Slot when the selected model is
        // in microphoneWithNfcSlot, otherwise Touch.
        get { return IsNFC ? (microphoneWithNfcSlot.Contains(_selectedMicrophoneModel) ? MicrophoneNFCSlotType.Slot : MicrophoneNFCSlotType.Touch) : MicrophoneNFCSlotType.None; }
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public MicrophoneItem()
    {
        // VISFFCF1 and VISFFDF1 appear here but not in IsWireless or MicrophoneImage, so they
        // count as wired and get the generic picture.
        microphoneWithNfcSlot = new() { MicrophoneModel.VISMAW, MicrophoneModel.VISMAU, MicrophoneModel.VISDVUFS1, MicrophoneModel.VISFFCF1, MicrophoneModel.VISFFDF1 };
        _name = string.Empty;
        _onlineStatus = OnlineStatus.None;
        _state = MicrophoneState.Off;
        // Defaults are paired so the display texts match before any setter runs: Off with
        // "Wyłączony", NoSignal with "Brak sygnału".
        _humanMicrophoneState = "Wyłączony";
        _type = MicrohponeType.Basic;
        _batteryLevel = 0;
        _selectedMicrophoneModel = MicrophoneModel.None;
        _microphoneModel = string.Empty;
        _isVoting = false;
        _isNFC = false;
        _isPiority = false;
        _signalStrenghtBars = SignalStrength.NoSignal;
        _humanSignalStrength = "Brak sygnału";
        _signalStrenghtValue = 255;
        _microphoneVoteDevotionStatus = false;
        // Each item gets its own brushes, transparent at 0.6 opacity.
        _color = new SolidColorBrush { Color = Colors.Transparent, Opacity = 0.6 };
        _mouseOverColor = new SolidColorBrush { Color = Colors.Transparent, Opacity = 0.6 };
        // Items start visible until a filter runs.
        _isItemVisible = true;
    }
}
