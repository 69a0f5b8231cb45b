/*
 * Contract for the session server client: setters for base address and code, then calls that read
 * or change microphone seats, presence, votes, the discussion queue and cameras. Only GetKid and
 * the setters are synchronous.
 */
using ralreRo.Rest.Client.Enums;
using ralreRo.Rest.Client.Models;

namespace ralreRo.Rest.Client.Interface
{
    public interface IeSesjaApi
    {
        void SetBaseAddress(string address);
        void SetCode(string Code);
        int GetKid();
        Task<int> GetRid();
        Task<UsersConfiguration> GetMicList();
        Task<CameraDatas> GetCamsList();
        Task<bool> SetMicList(int uid, int seat);
        Task<bool> SetPresence(int uid, Enums.PresenceStatus status, int seat);
        Task<HashSet<int>> GetPresence();
        Task<bool> SetVote(string uid, string voteid, VoteAnswer answer);
        Task<bool> SetDisscus(int uid, DiscussionStatus status);
        Task<int> GiveFirstUserInQueueVoice();
        Task<IEnumerable<DiscustionItem>> GetDisscus();
        void CheckDisscus();
        Task<bool> SetMicOn(int uid);
        Task<bool> ResetDisscusStatus();
    }
}
