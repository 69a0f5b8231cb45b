/*
 * Contract for resolving camera settings. The IP address, preset number and overlay number can
 * each be looked up by user, by microphone, or by both together. Other members manage a manual
 * camera choice and list the camera addresses.
 */
using ConferenceIntegration.Models.Camera;

namespace ConferenceIntegration.Services.Interfaces
{
    public interface ICamerasService
    {
        void UpdateCamerasList();
        string GetCameraPresetNameByUser(int UserId);
        CameraUserData GetCamerDataByUser(int UserId);
        CameraUserData GetCamerDataByMicrophone(int MicrophoneId);
        string GetCurrentManualCamera();
        IEnumerable<string> GetCamerasIpAdress();
        void SetManualCamera(string ipAddress);
        string GetFirstCamera();
        /// <summary>
        /// The two-argument lookups take both a user id and a microphone id; the ByUser and
        /// ByMicrophone variants take one key each.
        /// </summary>
        string GetCameraIp(int userId, int microphoneId);
        string GetCameraIpByUser(int UserId);
        string GetCameraIpByMicrophone(int MicrophoneID);
        int GetCameraPreset(int userId, int microphoneId);
        int GetCameraPresetByUser(int UserId);
        int GetCameraPresetByMicrophone(int MicrophoneID);
        int GetCameraOverlay(int userId, int microphoneId);
        int GetCameraOverlayByUser(int UserId);
        int GetCameraOverlayByMicrophone(int MicrophoneID);
    }
}
