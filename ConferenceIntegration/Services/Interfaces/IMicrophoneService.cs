/*
 * Contract for querying microphones by id. Per-id checks cover priority, NFC and voting, and other
 * members return the model and the NFC reader kind. UpdateMicrophonesData and
 * UpdateMicrophoneVoteDevotionStatus sit alongside these queries.
 */
using ConferenceIntegration.Models.Microphone;

namespace ConferenceIntegration.Services.Interfaces
{
    public interface IMicrophoneService
    {
        void UpdateMicrophonesData();
        bool IsPiority(int micId);
        bool IsNFC(int micId);
        bool IsVoting(int micId);
        void UpdateMicrophoneVoteDevotionStatus(int microphoneID, bool status);
        MicrophoneModel GetModel(int microphoneID);
        bool HasNfcSlotType(int microphoneID);
        bool HasNfcTouchType(int microphoneID);

        /// <summary>
        /// Voting, NFC and priority queries come in pairs: one returns MicrophoneItem records and
        /// the other returns only ids.
        /// </summary>
        IEnumerable<MicrophoneItem> GetMicrophoneWithVoting();
        IEnumerable<int> GetMicrophoneIdWithVoting();
        IEnumerable<MicrophoneItem> GetMicrophoneWithNfc();
        IEnumerable<int> GetMicrophoneIdWithNfc();
        IEnumerable<MicrophoneItem> GetPiorityMicrophones();
        IEnumerable<int> GetPrioriyMicrophonesID();
        IEnumerable<int> GetAllMicrophones();
        IEnumerable<int> GetPiorityOnMicrophones();
        IEnumerable<int> GetMicrophoneToEnableVoting();
        IEnumerable<int> GetMicrophoneToDisableVoting();
    }
}
