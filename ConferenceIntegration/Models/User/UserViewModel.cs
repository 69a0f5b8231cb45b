/*
 * Represents one user for binding: identity, seat, NFC value, microphone and speaking flags, login
 * and chairmen status, and speak and vote states. Every setter raises PropertyChanged with its own
 * name, and Login also announces LoginStatus. Clone builds a new instance from the current values,
 * and the two string methods format the user for logs and for display.
 */
using ConferenceIntegration.Enums;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ConferenceIntegration.Models.User;

public class UserViewModel : INotifyPropertyChanged, ICloneable
{
    #region Private fields

    private int _id;
    private string _nazwa = string.Empty;
    private int _uid;
    private int _seat;
    /// <summary>
    /// This field backs NFC and is declared public, so writes to it bypass the NFC setter and raise
    /// no notification.
    /// </summary>
    public string _nfc = string.Empty;
    private int _loggedMicID;
    private bool _requestVoice;
    private bool _micOn;
    private bool _speak;
    private bool _login;
    private bool _charmen;
    private bool _hasVoting;

    private UserSpeakState _userSpeakState = UserSpeakState.Idle;
    private UserVoteState _userVoteState = UserVoteState.NotVoted;
    #endregion

    #region Public fileds

    public int Id { get => _id; set { _id = value; NotifyPropertyChanged(); } }
    public string Nazwa { get => _nazwa; set { _nazwa = value; NotifyPropertyChanged(); } }
    public int Uid { get => _uid; set { _uid = value; NotifyPropertyChanged(); } }
    public int Seat { get => _seat; set { _seat = value; NotifyPropertyChanged(); } }
    public string NFC { get => _nfc; set { _nfc = value; NotifyPropertyChanged(); } }
    public int LoggedMicID { get => _loggedMicID; set { _loggedMicID = value; NotifyPropertyChanged(); } }
    public bool RequestVoice { get => _requestVoice; set { _requestVoice = value; NotifyPropertyChanged(); } }
    public bool MicOn { get => _micOn; set { _micOn = value; NotifyPropertyChanged(); } }
    public bool Speak { get => _speak; set { _speak = value; NotifyPropertyChanged(); } }
    public bool Login
    {
        get => _login;
        set
        {
            _login = value; NotifyPropertyChanged(); NotifyPropertyChanged(nameof(LoginStatus));
        }
    }

    /// <summary>
    /// Derived text with no backing field: the first string when Login is true, the second
    /// otherwise.
    /// </summary>
    public string LoginStatus
    {
        get
        {
            return Login ? "Tak" : "Nie";
        }
    }

    public bool chairmen { get => _charmen; set { _charmen = value; NotifyPropertyChanged(); } }
    public bool HasVoting { get => _hasVoting; set { _hasVoting = value; NotifyPropertyChanged(); } }

    public UserSpeakState UserSpeakState { get => _userSpeakState; set { _userSpeakState = value; NotifyPropertyChanged(); } }
    public UserVoteState UserVoteState { get => _userVoteState; set { _userVoteState = value; NotifyPropertyChanged(); } }
    #endregion

    public event PropertyChangedEventHandler? PropertyChanged;

    private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Every backing value is set through the object initializer; the new object starts with no
    /// PropertyChanged subscribers, so those setter notifications reach no one.
    /// </summary>
    public object Clone()
    {
        return new UserViewModel()
        {
            Id = Id,
            chairmen = chairmen,
            HasVoting = HasVoting,
            Login = Login,
            LoggedMicID = LoggedMicID,
            MicOn = MicOn,
            Nazwa = new string(Nazwa),
            NFC = new string(NFC),
            RequestVoice = RequestVoice,
            Seat = Seat,
            Speak = Speak,
            Uid = Uid,
            UserSpeakState = UserSpeakState,
            UserVoteState = UserVoteState
        };
    }

    /// <summary>
    /// Example: Uid 7, Nazwa "A" and chairmen true give "(7) A, IsChariman: True", since a bool
    /// formats as True or False.
    /// </summary>
    public override string ToString()
    {
        return $"({Uid}) {Nazwa}, IsChariman: {chairmen}";
    }

    /// <summary>
    /// Gives the same text as ToString without the chairman part.
    /// </summary>
    public string ToDisplay()
    {
        return $"({Uid}) {Nazwa}";
    }
}
