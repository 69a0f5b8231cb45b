/*
 * Contract for tracking conference users. It covers login and logout by NFC code or microphone,
 * and lookups by uid, NFC code or microphone. It also holds per-user speak, vote and voice-request
 * state. Microphone lookups come in three groups: logged-in, assigned, and either. Each group has
 * a single optional speak-state filter, an array filter, and a ForOpen array variant.
 */
using ConferenceIntegration.Enums;
using ConferenceIntegration.Models.User;

namespace ConferenceIntegration.Services.Interfaces
{
    public interface IUsersService
    {
        void UpdateUser();
        void LoginUser(string nfc, int micId);
        void LogoutUser(string nfc);
        void LogoutUser(int micId);
        bool AnyUserHasRequestNFC(string nfc);
        IEnumerable<int> GetAllMicrophoneIds();
        UserViewModel GetUserByUid(int uid);
        UserViewModel GetUserNFCByCode(string nfc);
        /// <summary>
        /// speakState defaults to null, so callers may leave out the filter in these three
        /// overloads.
        /// </summary>
        UserViewModel GetUserByLoggedMic(int micId, UserSpeakState? speakState = null);
        UserViewModel GetUserByAssingMicrophone(int micId, UserSpeakState? speakState = null);
        UserViewModel GetUserByMicrophone(int micId, UserSpeakState? speakState = null);

        UserViewModel GetUserByLoggedMic(int micId, UserSpeakState[] speakState);
        UserViewModel GetUserByAssingMicrophone(int micId, UserSpeakState[] speakState);
        /// <summary>
        /// Only this overload and its ForOpen counterpart use params, so callers can list several
        /// states inline, for example GetUserByMicrophone(5, UserSpeakState.Waiting,
        /// UserSpeakState.Speaking).
        /// </summary>
        UserViewModel GetUserByMicrophone(int micId, params UserSpeakState[] speakState);

        UserViewModel GetUserByLoggedMicForOpen(int micId, UserSpeakState[] speakState);
        UserViewModel GetUserByAssingMicrophoneForOpen(int micId, UserSpeakState[] speakState);
        UserViewModel GetUserByMicrophoneForOpen(int micId, params UserSpeakState[] speakState);

        IEnumerable<UserViewModel> GetUsersByMicrophoneID(int micId);
        int GetMicrophoneByUserUid(int userId);
        bool IsUserIsChairman(int userId);
        bool IsNfcIsLoggedInAtAnyMicrophone(string nfc);

        IEnumerable<UserViewModel> GetUsersWithNfc();
        IEnumerable<UserViewModel> GetUsersThanNotChairman();
        void UpdateUserSpeakState(int userId, UserSpeakState userSpeakState);
        void UpdateUserVoteState(int userId, UserVoteState userVoteState);
        void ResetAllUserVoteState();
        IEnumerable<UserViewModel> GetAllSpeakingUsersThatNotChairmanAndNoPiority();
        UserSpeakState GetUserSpeakState(int userId);
        bool CheckIfUserRequestVoice(int uid);
        void ReleaseAllRequestVoid();
        void ReleaseUserRequestVoice(int uid);
        void SetUserRequestVoice(int uid);
        void Down();
    }
}
