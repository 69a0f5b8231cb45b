/*
 * Keeps the application's connection, device, voting, vMix, menu and unit audio settings as
 * bindable properties, and every setter raises PropertyChanged. Boolean options also announce a
 * matching label built from ActiveLabel or InactiveLabel. String values are trimmed both when they
 * are stored and when they are read. The picker lists are rebuilt from enums on each read and are
 * kept out of JSON. Set copies another instance into this one through the setters, so listeners
 * get a notification for each property. UnitSetting is a plain holder of audio levels and presets
 * and raises no change events.
 */
using Microsoft.Extensions.Configuration;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Telmelor.Library.Models;
using ralreRo.Helper.Global;
using ralreRo.Rest.Client.Enums;
using ConferenceIntegration.Models.Camera;
using Newtonsoft.Json;

namespace ConferenceIntegration.Models.Setting;

public class AppSetting : INotifyPropertyChanged
{
    private string _ralreRoUrl = string.Empty;
    private string _ralreRoWebSocket = "http://websocket.example";
    private string _ipAddress = string.Empty;
    private string _token = string.Empty;
    private ControlUnitModel _controlUnitModel = ControlUnitModel.OneBIS;
    private int _kid = 0, _rid = 0;
    private bool _isNfc = false;
    /// <summary>
    /// These are the shared texts returned by every *Label property: ActiveLabel when its flag is
    /// true and InactiveLabel otherwise.
    /// </summary>
    private const string InactiveLabel = "Nieaktywny";
    private const string ActiveLabel = "Aktywny";
    private bool _allowResignation = true;
    private bool _allowApplicationFromMic = true;
    private bool _blockChangeVote = false;
    private bool _showVotingResults = true;
    private bool _checkSignIn = false;
    private bool _supportVoting = true;
    private string _vMixAddress = "127.0.0.1";
    private int _vMixPort = 8888;
    private vMixSchema _vMixSchema = vMixSchema.Https;
    private bool _appCameraControl = false;
    /// <summary>
    /// The default mapping pairs each of the three VoteResult values with the VoteAnswer of the
    /// same name; assigning AnswerMapping replaces the whole dictionary.
    /// </summary>
    private Dictionary<VoteResult, VoteAnswer> _answerMapping = new()
        {
            { VoteResult.Yes, VoteAnswer.Yes }, { VoteResult.Abstain, VoteAnswer.Abstain}, { VoteResult.No, VoteAnswer.No }
        };
    private bool _showControlUnitMenu = false;
    private bool _showMicrophoneMenu = false;
    private bool _showAudioSettings = false;
    private bool _showCameraMenu = false;
    private bool _showTestModeMenu = false;
    /// <summary>
    /// This is the stored mode; whether callers read it depends on
    /// _isSupportVirtualApplicationMode, through the VirtualApplicationMode getter.
    /// </summary>
    private ConferenceMode _virtualApplicationMode = ConferenceMode.Apply;

    /// <summary>
    /// Both the getter and the setter call Trim, so " abc " is stored and read as "abc"; assigning
    /// null throws a NullReferenceException from Trim.
    /// </summary>
    public string RalreroURL { get => _ralreRoUrl.Trim(); set { _ralreRoUrl = value.Trim(); NotifyPropertyChanged(); } }
    public string RalreroWebsocket { get => _ralreRoWebSocket.Trim(); set { _ralreRoWebSocket = value.Trim(); NotifyPropertyChanged(); } }
    public string IpAddress { get => _ipAddress.Trim(); set { _ipAddress = value.Trim(); NotifyPropertyChanged(); } }
    public string Token { get => _token.Trim(); set { _token = value.Trim(); NotifyPropertyChanged(); } }
    public ControlUnitModel ControlUnitModel { get => _controlUnitModel; set { _controlUnitModel = value; NotifyPropertyChanged(); } }
    public int Kid { get => _kid; set { _kid = value; NotifyPropertyChanged(); } }
    public int Rid { get => _rid; set { _rid = value; NotifyPropertyChanged(); } }
    /// <summary>
    /// Raises both IsNFC and IsNfcLabel, so a view bound to the label refreshes together with the
    /// flag; each labelled boolean option below follows the same pattern.
    /// </summary>
    public bool IsNFC { get => _isNfc; set { _isNfc = value; NotifyPropertyChanged(); NotifyPropertyChanged(nameof(IsNfcLabel)); } }

    /// <summary>
    /// This is an auto-property, so replacing it or editing its members raises no PropertyChanged
    /// on this object.
    /// </summary>
    public UnitSetting UnitSetting { get; set; } = new();

    /// <summary>
    /// Computed from _isNfc and excluded from Newtonsoft serialization, so only the boolean is
    /// saved.
    /// </summary>
    [JsonIgnore]
    public string IsNfcLabel
    {
        get => _isNfc ? ActiveLabel : InactiveLabel;
    }

    public bool AllowResignation { get => _allowResignation; set { _allowResignation = value; NotifyPropertyChanged(); NotifyPropertyChanged(nameof(AllowResignationLabel)); } }

    [JsonIgnore]
    public string AllowResignationLabel
    {
        get => _allowResignation ? ActiveLabel : InactiveLabel;
    }

    public bool AllowApplicationFromMic { get => _allowApplicationFromMic; set { _allowApplicationFromMic = value; NotifyPropertyChanged(); NotifyPropertyChanged(nameof(AllowApplicationFromMicLabel)); } }

    [JsonIgnore]
    public string AllowApplicationFromMicLabel
    {
        get => _allowApplicationFromMic ? ActiveLabel : InactiveLabel;
    }

    public bool BlockChangeVote { get => _blockChangeVote; set { _blockChangeVote = value; NotifyPropertyChanged(); NotifyPropertyChanged(nameof(BlockChangeVoteLabel)); } }

    [JsonIgnore]
    public string BlockChangeVoteLabel
    {
        get => _blockChangeVote ? ActiveLabel : InactiveLabel;
    }

    public bool ShowVotingResults { get => _showVotingResults; set { _showVotingResults = value; NotifyPropertyChanged(); NotifyPropertyChanged(nameof(ShowVotingResultsLabel)); } }

    [JsonIgnore]
    public string ShowVotingResultsLabel
    {
        get => _showVotingResults ? ActiveLabel : InactiveLabel;
    }

    public bool CheckSignIn { get => _checkSignIn; set { _checkSignIn = value; NotifyPropertyChanged(); NotifyPropertyChanged(nameof(CheckSignInLabel)); } }

    [JsonIgnore]
    public string CheckSignInLabel
    {
        get => _checkSignIn ? ActiveLabel : InactiveLabel;
    }

    public bool SupportVoting { get => _supportVoting; set { _supportVoting = value; NotifyPropertyChanged(); NotifyPropertyChanged(nameof(SupportVotingLabel)); } }

    [JsonIgnore]
    public string SupportVotingLabel
    {
        get => _supportVoting ? ActiveLabel : InactiveLabel;
    }

    public string vMixAddress { get => _vMixAddress.Trim(); set { _vMixAddress = value.Trim(); NotifyPropertyChanged(); } }
    /// <summary>
    /// The port is stored as given, with no range check here.
    /// </summary>
    public int vMixPort { get => _vMixPort; set { _vMixPort = value; NotifyPropertyChanged(); } }
    public vMixSchema vMixSchema { get => _vMixSchema; set { _vMixSchema = value; NotifyPropertyChanged(); } }

    public bool AppCameraControl { get => _appCameraControl; set { _appCameraControl = value; NotifyPropertyChanged(); NotifyPropertyChanged(nameof(AppCameraControlLabel)); } }

    [JsonIgnore]
    public string AppCameraControlLabel
    {
        get => _appCameraControl ? ActiveLabel : InactiveLabel;
    }

    public Dictionary<VoteResult, VoteAnswer> AnswerMapping { get => _answerMapping; set { _answerMapping = value; NotifyPropertyChanged(); } }

    /// <summary>
    /// Each read enumerates every ControlUnitModel value and builds a new dictionary that maps the
    /// value to its ToDescriptionString text, for use as picker items.
    /// </summary>
    [JsonIgnore]
    public Dictionary<ControlUnitModel, string> AvailableDeviceModel => Enum.GetValues(typeof(ControlUnitModel))
        .Cast<ControlUnitModel>().ToDictionary(t => t, t => t.ToDescriptionString());

    /// <summary>
    /// Built the same way as AvailableDeviceModel, over the vMixSchema values.
    /// </summary>
    [JsonIgnore]
    public Dictionary<vMixSchema, string> AvailablevMixSchema => Enum.GetValues(typeof(vMixSchema))
        .Cast<vMixSchema>().ToDictionary(t => t, t => t.ToDescriptionString());

    /// <summary>
    /// Fixed by the constructor and readonly; it decides whether VirtualApplicationMode reports the
    /// stored value or Apply.
    /// </summary>
    private readonly bool _isSupportVirtualApplicationMode = false;

    /// <summary>
    /// Reads Integration:SupportVirtualWorkMode as a nullable bool, so a null configuration or a
    /// missing key leaves support off.
    /// </summary>
    public AppSetting(IConfiguration configuration)
    {
        _isSupportVirtualApplicationMode = configuration?.GetValue<bool?>("Integration:SupportVirtualWorkMode") ?? false;
    }

    /// <summary>
    /// Newtonsoft uses this constructor, and it turns support on, so a deserialized instance
    /// reports its stored VirtualApplicationMode.
    /// </summary>
    [JsonConstructor]
    public AppSetting()
    {
        _isSupportVirtualApplicationMode = true;
    }

    /// <summary>
    /// The menu visibility flags raise only their own name and have no label text.
    /// </summary>
    public bool ShowControlUnitMenu { get => _showControlUnitMenu; set { _showControlUnitMenu = value; NotifyPropertyChanged(); } }

    public bool ShowMicrophoneMenu { get => _showMicrophoneMenu; set { _showMicrophoneMenu = value; NotifyPropertyChanged(); } }

    public bool ShowAudioSettings { get => _showAudioSettings; set { _showAudioSettings = value; NotifyPropertyChanged(); } }

    public bool ShowCameraMenu { get => _showCameraMenu; set { _showCameraMenu = value; NotifyPropertyChanged(); } }

    public bool ShowTestModeMenu { get => _showTestModeMenu; set { _showTestModeMenu = value; NotifyPropertyChanged(); } }

    /// <summary>
    /// Only Apply and Open are offered, each with its ToDescriptionString text; every other
    /// ConferenceMode value is filtered out.
    /// </summary>
    [JsonIgnore]
    public IDictionary<ConferenceMode, string> AvailableVirtualApplicationMode => Enum.GetValues(typeof(ConferenceMode))
        .Cast<ConferenceMode>().Where(x => x is ConferenceMode.Apply or ConferenceMode.Open)
        .ToDictionary(t => t, t => t.ToDescriptionString());

    /// <summary>
    /// The setter always stores the value, but the getter reports Apply while support is off.
    /// Example: store Open with support false, and Apply is read. The flag is
    /// readonly, so that instance never reports the stored value.
    /// </summary>
    public ConferenceMode VirtualApplicationMode { get => _isSupportVirtualApplicationMode ? _virtualApplicationMode : ConferenceMode.Apply; set { _virtualApplicationMode = value; NotifyPropertyChanged(); } }

    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// CallerMemberName supplies the calling property's name, so setters call it with no argument;
    /// names are passed explicitly only for the derived labels.
    /// </summary>
    private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
    {
        PropertyChanged?.Invoke(this, new(propertyName));
    }

    /// <summary>
    /// Assigns each property from setting through the public setters, so every assignment raises
    /// its notification, even when the value is unchanged.
    /// </summary>
    public void Set(AppSetting setting)
    {
        this.RalreroURL = setting.RalreroURL;
        this.RalreroWebsocket = setting.RalreroWebsocket;
        this.IpAddress = setting.IpAddress;
        this.Token = setting.Token;
        this.ControlUnitModel = setting.ControlUnitModel;
        this.Kid = setting.Kid;
        this.Rid = setting.Rid;
        this.IsNFC = setting.IsNFC;
        this.AllowResignation = setting.AllowResignation;
        this.AllowApplicationFromMic = setting.AllowApplicationFromMic;
        this.BlockChangeVote = setting.BlockChangeVote;
        this.ShowVotingResults = setting.ShowVotingResults;
        this.CheckSignIn = setting.CheckSignIn;
        this.SupportVoting = setting.SupportVoting;
        this.vMixAddress = setting.vMixAddress;
        this.vMixPort = setting.vMixPort;
        this.vMixSchema = setting.vMixSchema;
        this.AppCameraControl = setting.AppCameraControl;
        // UnitSetting and AnswerMapping are reference types, so after Set both instances share the
        // same objects, and an edit made through either one is seen by both.
        this.UnitSetting = setting.UnitSetting;
        this.AnswerMapping = setting.AnswerMapping;
        this.ShowCameraMenu = setting.ShowCameraMenu;
        this.ShowControlUnitMenu = setting.ShowControlUnitMenu;
        this.ShowMicrophoneMenu = setting.ShowMicrophoneMenu;
        this.ShowAudioSettings = setting.ShowAudioSettings;
        this.ShowTestModeMenu = setting.ShowTestModeMenu;
        // Reads through setting's getter, so a source with support off yields Apply whatever mode
        // it stored; this instance's own flag then decides what it reports.
        this.VirtualApplicationMode = setting.VirtualApplicationMode;
    }
}

/// <summary>
/// Plain data with no change notifications; every level starts at 0, the speakers at On and the
/// voice preset at Original.
/// </summary>
public class UnitSetting
{
    public DelegateSpeakersStatus DelegateSpeakersStatus { get; set; } = DelegateSpeakersStatus.On;
    public int UnitVolumeLineOut { get; set; } = 0;
    public int VolumeLineOut { get; set; } = 0;
    public int VolumeLineIn { get; set; } = 0;
    public int AltLevel { get; set; } = 0;
    public int BassLevel { get; set; } = 0;
    public int Eq100HzLevel { get; set; } = 0;
    public int Eq215HzLevel { get; set; } = 0;
    public int Eq400HzLevel { get; set; } = 0;
    public int Eq1000HzLevel { get; set; } = 0;
    public int Eq2200HzLevel { get; set; } = 0;
    public int Eq5000HzLevel { get; set; } = 0;
    public int Eq11500HzLevel { get; set; } = 0;
    public EqualizerVoicePresets VoicePreset { get; set; } = EqualizerVoicePresets.Original;
}
