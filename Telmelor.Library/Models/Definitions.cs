/*
 * Shared enums for device models, send and receive kinds, conference, audio and DSP settings,
 * votes and connection state. Many carry explicit numbers rather than plain ordinals, and many
 * also carry Description attributes with display text. A member's name, numeric value and label
 * are therefore separate things, and changing a value changes what a cast from a raw int yields.
 */
using System.ComponentModel;

namespace Telmelor.Library.Models
{
    /// <summary>
    /// The names give microphone counts, but the values run 0 to 4 in order, so a value is an
    /// index, not a count: (int)Speakers.Speaker6 is 3, not 6. Unknow is 0x99, or 153.
    /// </summary>
    public enum Speakers :int
    {
        [Description("1 Mikrofon")]
        Speaker1 = 0x00,
        [Description("2 Mikrofony")]
        Speaker2 = 0x01,
        [Description("4 Mikrofony")]
        Speaker4 = 0x02,
        [Description("6 Mikrofony")]
        Speaker6 = 0x03,
        [Description("20 Mikrofony")]
        Speaker20 = 0x04,
        [Description("Nieznany")]
        Unknow = 0x99,
    }

    /// <summary>
    /// Values step by 10 from 10 to 80, and no member is 0, so default(ControlUnitModel) matches no
    /// named model.
    /// </summary>
    public enum ControlUnitModel :int
    {
        [Description("VIS-DCP1000")]
        VISDCP1000 = 10,
        [Description("VIS-DCP2000-D")]
        VISDCP2000D = 20,
        [Description("VIS-DCP2000-W")]
        VISDCP2000W = 30,
        [Description("OneBIS")]
        OneBIS = 40,
        [Description("DDV-1")]
        DDV_1 = 50,
        [Description("DDV-2")]
        DDV_2 = 60,
        [Description("DDV-3")]
        DDV_3 = 70,
        [Description("PODIUM")]
        PODIUM = 80,
    }

    /// <summary>
    /// Values run without gaps from 0x00 to 0x19, then jump to 0x20, 0x21, 0x70 and 0x71. An int in
    /// a gap casts to an unnamed value, for which Enum.IsDefined returns false.
    /// </summary>
    public enum ReceiveMethod : int
    {
        CentralUnit = 0x00,
        VolumeSettings = 0x01,
        VoteConfirm = 0x02,
        ReadNfcCard = 0x03,
        Method04 = 0x04,
        Method05 = 0x05,
        Method06 = 0x06,
        Method07 = 0x07,
        Method08 = 0x08,
        Method09 = 0x09,
        Method10 = 0x0A,
        Method11 = 0x0B,
        UnitLanguage = 0x0C,
        Method13 = 0x0D,
        Method14 = 0x0E,
        Method15 = 0x0F,
        Method16 = 0x10,
        RequestOnOff = 0x11,
        VoteResult = 0x12,
        Method19 = 0x13,
        Method20 = 0x14,
        Method21 = 0x15,
        Method22 = 0x16,
        Method23 = 0x17,
        Method24 = 0x18,
        NfcCardReRead = 0x19,
        Method26 = 0x20,
        ContronUnitAction = 0x21,
        KeepAliveNull = 0x70,
        KeepAliveFull = 0x71,
    }

    /// <summary>
    /// Members with related names share a decade of values, with gaps between decades. DateTimeDate
    /// is 56 although it is declared before DateTimeHour (53), so declaration order does not follow
    /// value order.
    /// </summary>
    public enum TelegramSendType :int
    {
        InitialConfigurtion = 0,
        SetConferenceModeAndMaxSpeaker = 1,
        MicrophoneQueued = 10,
        MicrophoneOn = 11,
        MicrophoneOff = 12,
        MicrophoneRejectRequest = 13,
        MicrophoneAllOff = 14,
        MicrophoneLogin = 15,
        MicrophoneLogout = 16,
        MicrophoneCancelWaiting = 17,
        MicrophoneAceeptQueue = 18,
        MicrophonesMute = 19,
        MicrophoneUnmutes = 20,
        NfcEnabled = 30,
        NfcDisabled = 31,
        NfcIcIsRequired = 32,
        NfcIcIsNotRequired = 33,
        VoteSetMode = 40,
        VoteEnableOnAllMicrophones = 41,
        VoteEnablOnMicrophone = 42,
        VoteDisableOnMicrophone = 43,
        VoteResults = 44,
        VoteWithdrawIntoMeeting = 45,
        DateTimeYear = 50,
        DateTimeMonth = 51,
        DateTimeDay = 52,
        DateTimeDate = 56,
        DateTimeHour = 53,
        DateTimeMinute = 54,
        DateTimeSecond = 55,
        KeepAlive = 60,
        DelegateSpeakersOn = 70,
        DelegateSpeakersOff = 71,
        SetUnitVolumeLineOut = 72,
        SetVolumeLineIn = 73,
        SetVolumeLineOut = 74,
        SetAlt = 75,
        SetBass = 76,
        SetEqualizerGain = 77,
        SetEqualizerPreset = 78,
        Startup = 90,
        GetCurrentConfig = 100,
        SetControlUnitLanguage = 101,
        SetDspChannelConfiguration = 102,
        GetOnlineStatus = 103,
        GetWirelessData = 104,
        HandshakeRequest = 105,
        StartRecording = 106,
        StopRecording = 107,
        ShowFW = 110,
        HideFW = 120,
        StartCheckAttends = 130,
        EndCheckAttends = 131,
        StartCheckSignIn = 140,
        EndCheckSignIn = 141,
        StartSuplementaryCheckSignIn = 142,
        ProhibitSignIn = 143,
        PermitSignIn = 144,
        TurnOffLedIndicator = 150,
        TurnOnGreenStillLedIndicator = 151,
        TurnOnRedStillLedIndicator = 152,
        UnknowTelegram = 200,
    }

    public enum VoteMode:int
    {
        Vote = 0,
        Election = 1,
        Rating = 2,
        WithDateTime = 3
    }

    /// <summary>
    /// Values start at 1, so default(VoteResult), which is 0, is no named result.
    /// </summary>
    public enum VoteResult : int
    {
        Yes = 1,
        Abstain = 2,
        No = 3,
    }

    /// <summary>
    /// DelegateSpeakersStatus and DelegateSpeakerStatus below have identical members and values but
    /// are distinct types, so moving a value between them needs a cast.
    /// </summary>
    public enum DelegateSpeakersStatus : int
    {
        Off = 0,
        On = 1
    }

    public enum DelegateSpeakerStatus : int
    {
        Off = 0,
        On = 1
    }

    /// <summary>
    /// Values are spaced 16 apart (0, 16, 32, 48). Override is 0, so an uninitialized
    /// ConferenceMode reads as Override.
    /// </summary>
    public enum ConferenceMode : int
    {
        [Description("Override")]
        Override = 00,
        [Description("Open")]
        Open = 16,
        [Description("Voice")]
        Voice = 32,
        [Description("Apply")]
        Apply = 48,
        [Description("Nieznany")]
        Unknow = 0xFF,
    }

    /// <summary>
    /// Chinese is 0, so default(ControlUnitLanguage) is Chinese.
    /// </summary>
    public enum ControlUnitLanguage : int
    {
        [Description("Polski")]
        Chinese = 00,
        [Description("English")]
        English = 01,
        [Description("Nieznany")]
        Unknow = 0x99,
    }

    /// <summary>
    /// Channel1 is 97 and Channel2 is 1, so declaration order does not match numeric order, and 0
    /// names no channel.
    /// </summary>
    public enum DspChannel:int
    {
        Channel1 = 97,
        Channel2 = 01
    }

    /// <summary>
    /// Each feature pairs an odd ON value with the next even OFF value, from 1 to 6; 0 is unnamed.
    /// </summary>
    public enum DspChannelConfiguration : int
    {
        AGC_ON = 01,
        AGC_OFF = 02,
        ANC_ON = 03,
        ANC_OFF = 04,
        AFC_ON = 05,
        AFC_OFF = 06,
    }

    /// <summary>
    /// Values rise by 16 from 129 to 225 in declaration order. 0 is unnamed, so the default is not
    /// a band.
    /// </summary>
    public enum EqualizerFrequency : int
    {
        EQ100Hz = 129,
        EQ215Hz = 145,
        EQ400Hz = 161,
        EQ1000Hz = 177,
        EQ2200Hz = 193,
        EQ5000Hz = 209,
        EQ11500Hz = 225,
    }

    public enum EqualizerVoicePresets: int
    {
        Popular = 0,
        Soft = 1,
        Strength = 2,
        Rock = 3,
        Classic = 4,
        OldStyle = 5,
        Original = 6,
        Custom = 7
    }

    /// <summary>
    /// Disconnecting is 0, so an uninitialized DeviceState reads as Disconnecting, not Unknow.
    /// </summary>
    public enum DeviceState
    {
        Disconnecting = 0,
        Disconnected = 10,
        Connecting = 19,
        Connected = 20,
        Unknow = 0x99
    }
}
