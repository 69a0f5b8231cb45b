/*
 * Defines the camera-control contract that TelmelorCameraManager implements. A camera is named by
 * its IP address string throughout. It is registered with AddCamera or AddCameras, connected by
 * ControlUnitReconnect, and then steered by address with move, focus, zoom and preset-position
 * calls. Events reports when every registered camera has connected.
 */
using Telmelor.Camera.Manager.Events;

namespace Telmelor.Camera.Manager.Interface;

public interface ITelmelorCameraManager
{

    public TelmelorCameraManagerEvents Events { get; }
    
    #region Inital
    public Task AddCameras(IList<string> camerasIpAddress, bool forceHome);
    public Task AddCameras(IList<string> camerasIpAddress);
    public Task AddCamera(string cameraIpAddress);
    public Task ControlUnitReconnect();
    #endregion
    #region Move
    public Task MoveLeft(string cameraIpAddress);

    public Task MoveRight(string cameraIpAddress);

    public Task MoveUp(string cameraIpAddress);

    public Task MoveDown(string cameraIpAddress);

    public Task MoveStop(string cameraIpAddress);

    public Task MoveHome(string cameraIpAddress);

    #endregion
    #region Focus

    public Task FocusIn(string cameraIpAddress);

    public Task FocusOut(string cameraIpAddress);

    public Task FocusStop(string cameraIpAddress);


    #endregion
    #region Zoom
    public Task ZoomIn(string cameraIpAddress);

    public Task ZoomOut(string cameraIpAddress);

    public Task ZoomStop(string cameraIpAddress);

    #endregion
    #region Position

    /// <summary>
    /// Unlike the other commands, the two preset-position calls are synchronous and return nothing
    /// to await.
    /// </summary>
    public void SetPosition(string cameraIpAddress, int Position);

    public void CallPosition(string cameraIpAddress, int Position);

    #endregion

    public void TestCamera();



}
