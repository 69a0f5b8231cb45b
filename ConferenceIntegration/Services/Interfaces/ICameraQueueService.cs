/*
 * Contract for camera queue entries keyed by user and microphone. It has separate set and remove
 * calls for ordinary, priority and chairman entries, plus ClearAllParticipants.
 */
namespace ConferenceIntegration.Services.Interfaces
{
    public interface ICameraQueueService
    {
        void SetActiveParticipant(int uid, int microphoneID);
        void SetActivePrioParticipant(int uid, int microphoneID);
        void SetActiveChariman(int uid, int microphoneID);
        void RemoveParticipant(int uid, int microphoneID);
        void ClearAllParticipants();
        void RemovePrioParticipant(int uid, int microphoneID);
        void RemoveChairman(int uid, int microphoneID);
    }
}
