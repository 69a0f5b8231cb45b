/*
 * Builds device telegrams. Every method returns a command as a byte array and takes no connection
 * or destination, so delivering the bytes is a separate step. The date and time builders take no
 * arguments, so the implementation, not the caller, chooses the time they encode. Builders aimed
 * at one unit take an int microphone ID, and settings are passed as the enums from Models.
 */
using Telmelor.Library.Models;

namespace Telmelor.Library.Sender.Interface
{
    public interface ITelmelorSender
    {
        /// <summary>
        /// Seven date and time builders, one per field, matching the send types DateTimeYear
        /// through DateTimeSecond.
        /// </summary>
        byte[] SetYear();
        byte[] SetMonth();
        byte[] SetDay();
        byte[] SetDate();
        byte[] SetHour();
        byte[] SetMinute();
        byte[] SetSecond();
        byte[] IndicatorTurnOff(int MicrophoneID);
        byte[] IndicatorRedTurnOn(int MicrophoneID);
        byte[] IndicatorGreenTurnOn(int MicrophoneID);
        byte[] TurnAllDelgateMicrophoneOff();
        byte[] TurnOffRequestWaiting(int microphoneID);
        byte[] RejectRequest(int microphoneID);
        byte[] TurnMicrophoneOn(int microphoneID);
        byte[] TurnMicrophoneOff(int microphoneID);
        byte[] CancelWaiting(int microphoneID);
        byte[] MicrophoneQueued(int microphoneID);
        /// <summary>
        /// Matches TelegramSendType.MicrophoneAceeptQueue; ITelmelorDevice declares no same-named
        /// command.
        /// </summary>
        byte[] AcceptQueueMicrophone(int microphoneID);
        byte[] UnmuteMicrophones();
        byte[] MuteMicrophones();
        byte[] TurnAllMicrophoneOff();
        byte[] EnableNFCMode();
        byte[] DisableNFCMode();
        byte[] LoginMicrophone(int microphoneID);
        byte[] LogoutMicrophone(int microphoneID);
        byte[] IcIsRequired();
        byte[] IcNotRequired();
        byte[] EnableVotes();
        byte[] VotingResults();
        byte[] DisableVote(int microphoneID);
        byte[] EnableVote(int microphoneID);
        byte[] WithdrawVotes();
        byte[] SetVoteMode(VoteMode mode);
        byte[] StartupCommand();
        byte[] HandshakeRequest();
        byte[] SetConferenceModeAndMaxSpeaker(ConferenceMode mode, Speakers speaker);
        byte[] GetCurrentConfiguration();
        byte[] SetControlUnitLanguage(ControlUnitLanguage language);
        byte[] ShowFirmwareOnMicrohone();
        byte[] HideFirmwareOnMicrohone();
        byte[] StartRecording();
        byte[] StopRecording();
        byte[] StartCheckSignIn(int expectedUsers);
        byte[] StartSuplementaryCheckSignIn(int microphoneID);
        byte[] EndCheckSignIn();
        byte[] ProhibitSignIn(int microphoneID);
        byte[] PermitSignIn(int microphoneID);
        /// <summary>
        /// Both parameters use enums whose values do not start at 0, so (DspChannel)0 or
        /// (DspChannelConfiguration)0 names no member.
        /// </summary>
        byte[] SetDspChannelConfiguration(DspChannel channel, DspChannelConfiguration configuration);
        byte[] SetUnitVolumeLineOut(int volume);
        byte[] SetVolumeLineIn(int volume);
        byte[] SetVolumeLineOut(int volume);
        byte[] SetAlt(int altLevel);
        byte[] SetBass(int basLevel);
        byte[] SetEqualizerGain(EqualizerFrequency equalizer, int gain);
        byte[] TurnOffDelegateSpeakers();
        byte[] TurnOnDelegateSpeakers();
        byte[] SetEqualizerPreset(EqualizerVoicePresets presets);
    }
}
