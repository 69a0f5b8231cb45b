/*
 * Factory contract for components of a BaseComponent-derived type T, built either from credentials
 * and an address with defaulted port, profile token and timeout, or from one VisCameraParametrize.
 */
using Telmelor.CameraLibraryOnvif.Components;
using Telmelor.CameraLibraryOnvif.Models;

namespace Telmelor.CameraLibraryOnvif.Interface
{
    public interface ITelmelorCameraOnvif
    {
        T CreateComponnet<T>(string username, string password, string ipAddress, int port = 81, string profileToken = "MainProfileToken", string defaultTimeout = "PT1M") where T : BaseComponent;

        T CreateComponnet<T>(VisCameraParametrize cameraParametrize) where T : BaseComponent;
    }
}
