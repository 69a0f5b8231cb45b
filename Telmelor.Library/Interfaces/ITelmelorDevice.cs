/*
 * Public control surface of a conference device. Connect takes an IP address and a model. Every
 * other member is a void command, except SendInitialConfiguration, which returns a Task to await.
 * Since no member returns device state, Events is the only result channel the interface declares.
 * Many commands have a same-named byte[] builder in ITelmelorSender, and several take one
 * microphone ID or a sequence of them.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Telmelor.Library.Event;
using Telmelor.Library.Models;

namespace Telmelor.Library.Interfaces
{
    public interface ITelmelorDevice
    {
        DeviceLibraryEvent Events { get; }
        /// <summary>
        /// The default is VISDCP1000 (value 10). ControlUnitModel has no member with value 0, so a
        /// caller passing (ControlUnitModel)0 supplies an unnamed model.
        /// </summary>
        void Connect(string ipAddress, ControlUnitModel controlUnitModel = ControlUnitModel.VISDCP1000);
        void Disconnect();
        void Disconnect(IEnumerable<int> Ids);
        Task SendInitialConfiguration();
        void TurnAllDelgateMicrophoneOff();
        void MicrophoneQueued(int MicrophoneID);
        void TurnMicrophoneOn(int MicrophoneID);
        void TurnMicrophoneOff(int MicrophoneID);
        void RejectRequest(int MicrophoneID);
        void TurnAllMicrophonesOff();
        void LoginMicrophone(int MicrophoneID);
        void LogoutMicrophone(int MicrophoneID);
        void CancelWaiting(int MicrophoneID);
        void MuteMicrophones();
        void UnmuteMicrophones();
        void TurnOffDelegatSpeakers();
        void TurnOnDelegateSpeakers();
        void SetUnitVolumeLineOut(int volume);
        void SetVolumeLineIn(int volume);
        void SetVolumeLineOut(int volume);
        void SetAlt(int altLevel);
        void SetBass(int basLevel);
        void SetEqualizerGain(EqualizerFrequency equalizer, int gain);
        void SetEquailizerPreset(EqualizerVoicePresets presets);
        void GetCurrentConfiguration();
        void SetConferenceModeSpeakers(ConferenceMode conferenceMode, Speakers speakers);
        void SetControlUnitLanguage(ControlUnitLanguage language);
        void SetDspCofigration(DspChannel channel, DspChannelConfiguration configuration);
        void ShowFirmwareOnMicrohone();
        void HideFirmwareOnMicrohone();
        void StartRecording();
        void StopRecording();
        void EnableNFCMode();
        void DisableNFCMode();
        void IcIsRequired();
        void IcIsNotRequired();
        void SetVoteMode(VoteMode mode);
        void EnableVotes();
        void EnableVotesWithMode(VoteMode mode);
        void DisableVote(int MicrophoneID);
        void EnableVote(int MicrophoneID);
        void VotingResults();
        void WithdrawVoteIntoMeeting();
        /// <summary>
        /// Batch forms of DisableVote and EnableVote that accept any IEnumerable&lt;int&gt;; an
        /// empty sequence names no microphone.
        /// </summary>
        void DisableVoteOnMicrophones(IEnumerable<int> microphoneIDs);
        void EnableVoteOnMicrophones(IEnumerable<int> microphoneIDs);
        void StartCheckSignIn(int expectedUsers);
        void StartSuplementaryCheckIn(int microphoneID);
        void ProhibitSignIn(int microphoneID);
        void PermitSignIn(int microphoneID);
        void EndCheckSignIn();
        void IndicatorTurnOff(int MicrophoneID);
        void IndicatorRedTurnOn(int MicrophoneID);
        void IndicatorGreenTurnOn(int MicrophoneID);
    }
}
