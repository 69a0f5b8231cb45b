/*
 * Models the rows and the mode of a microphone test screen. Each TestMicrophoneItem tracks which
 * vote, microphone and NFC signals have arrived for one row. It exposes one Brush per signal: a
 * half-transparent color when the flag is set, and transparent otherwise. Each flag setter also
 * announces its brush so the cell repaints. TestModel holds the collection of items and the
 * current TestMode, and it announces the button caption whenever the mode changes.
 */
using ConferenceIntegration.Enums;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Media;
using ConferenceIntegration.Helpers.UI;

namespace ConferenceIntegration.Models.Test;

public class TestMicrophoneItem : INotifyPropertyChanged
{
    /// <summary>
    /// Both start at -1 until they are assigned.
    /// </summary>
    private int _index = -1, _id = -1;

    public int Index
    {
        get => _index;
        set { _index = value; NotifyPropertyChanged(); }
    }

    public int Id
    {
        get => _id;
        set { _id = value; NotifyPropertyChanged(); }
    }

    private bool _isYesVoteArrive = false, _isNoVoteArrive = false, _isAbstainVoteArrive = false;

    public bool IsYesVoteArrive
    {
        get => _isYesVoteArrive;
        set { _isYesVoteArrive = value; NotifyPropertyChanged(); NotifyPropertyChanged(nameof(ForVoteArriveBackground)); }
    }

    /// <summary>
    /// A new SolidColorBrush is created on every read; an alpha of 128 out of 255 gives about half
    /// opacity over pure green.
    /// </summary>
    public Brush ForVoteArriveBackground => IsYesVoteArrive ? new SolidColorBrush(Color.FromArgb(128, 0, 255, 0)) : Brushes.Transparent;

    public bool IsNoVoteArrive
    {
        get => _isNoVoteArrive;
        set { _isNoVoteArrive = value; NotifyPropertyChanged(); NotifyPropertyChanged(nameof(NoVoteArriveBackground)); }
    }

    public Brush NoVoteArriveBackground => IsNoVoteArrive ? new SolidColorBrush(Color.FromArgb(128, 255, 0, 0)) : Brushes.Transparent;

    public bool IsAbstainVoteArrive
    {
        get => _isAbstainVoteArrive;
        set { _isAbstainVoteArrive = value; NotifyPropertyChanged(); NotifyPropertyChanged(nameof(AbstainVoteArriveBackground)); }
    }

    /// <summary>
    /// Takes the RGB channels of the Orange brush and sets alpha 128, to match the other vote
    /// colors.
    /// </summary>
    public Brush AbstainVoteArriveBackground => IsAbstainVoteArrive ? new SolidColorBrush(Color.FromArgb(128, Brushes.Orange.Color.R, Brushes.Orange.Color.G, Brushes.Orange.Color.B)) : Brushes.Transparent;

    private bool _isReceiveOpenMic = false;

    public bool IsReceiveOpenMic
    {
        get => _isReceiveOpenMic;
        set { _isReceiveOpenMic = value; NotifyPropertyChanged(); NotifyPropertyChanged(nameof(ReceiveOpenMicBacnground)); }
    }

    public Brush ReceiveOpenMicBacnground => IsReceiveOpenMic ? Brushes.LightBlue.BrushesWithAlpha(128) : Brushes.Transparent;

    private bool _isReceiveAv = false;

    public bool IsReceiveAv
    {
        get => _isReceiveAv;
        set { _isReceiveAv = value; NotifyPropertyChanged(); NotifyPropertyChanged(nameof(ReceiveAdvocemBackground)); }
    }

    public Brush ReceiveAdvocemBackground => IsReceiveAv ? Brushes.Purple.BrushesWithAlpha(128) : Brushes.Transparent;

    private bool _isReceiveWf = false;

    public bool IsReceiveWf
    {
        get => _isReceiveWf;
        set { _isReceiveWf = value; NotifyPropertyChanged(); NotifyPropertyChanged(nameof(ReceiveWfBackground)); }
    }

    public Brush ReceiveWfBackground => IsReceiveWf ? Brushes.Violet.BrushesWithAlpha(128) : Brushes.Transparent;

    private TestModeNfcStatus _nfcCardStatus = TestModeNfcStatus.Unknow;

    public TestModeNfcStatus NfcCardStatus
    {
        get => _nfcCardStatus;
        // Only NfcCardStatusBackground is announced, so bindings to the brush refresh when the
        // status changes.
        set { _nfcCardStatus = value; NotifyPropertyChanged(nameof(NfcCardStatusBackground)); }
    }

    /// <summary>
    /// Readed shows green, Ejected red and Unknow gray; any other value gives transparent.
    /// </summary>
    public Brush NfcCardStatusBackground => NfcCardStatus switch
    {
        TestModeNfcStatus.Readed => Brushes.Green,
        TestModeNfcStatus.Ejected => Brushes.Red,
        TestModeNfcStatus.Unknow => Brushes.Gray,
        _ => Brushes.Transparent
    };

    public event PropertyChangedEventHandler? PropertyChanged;
    /// <summary>
    /// CallerMemberName supplies the property name, and the setters pass the derived brush names
    /// explicitly.
    /// </summary>
    private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
    {
        PropertyChanged?.Invoke(this, new(propertyName));
    }
}

public class TestModel : INotifyPropertyChanged
{
    private Helpers.Linq.ItemObservableCollection<TestMicrophoneItem> _items = [];

    public Helpers.Linq.ItemObservableCollection<TestMicrophoneItem> Items
    {
        get => _items;
        set { _items = value; NotifyPropertyChanged(); }
    }

    private TestMode _mode = TestMode.Discussion;

    public TestMode Mode
    {
        get => _mode;
        set
        {
            _mode = value;
            NotifyPropertyChanged();
            NotifyPropertyChanged(nameof(ButtonChangeTestModeContent));
        }
    }

    /// <summary>
    /// Returns the first caption while Mode is Discussion and the second for every other mode; the
    /// Mode setter announces it.
    /// </summary>
    public string ButtonChangeTestModeContent => Mode switch
    {
        TestMode.Discussion => "Test głosowań",
        _ => "Test dyskusji"
    };

    public event PropertyChangedEventHandler? PropertyChanged;
    private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
