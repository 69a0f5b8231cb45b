using NLog;
using Telmelor.Camera.Manager.Events;
using Telmelor.Camera.Manager.Events.Args;
using Telmelor.Camera.Manager.Interface;
using Telmelor.CameraLibraryOnvif.Events.ExternalEvents.Args;
using Telmelor.CameraLibraryOnvif.Interface;
namespace Telmelor.Camera.Manager;


public sealed class TelmelorCameraManager : ITelmelorCameraManager
{
    public TelmelorCameraManagerEvents _events = new TelmelorCameraManagerEvents();

    /// <summary>
    /// Assigning null installs a fresh events object, so Events is never null, but handlers
    /// subscribed to the old object stop receiving ManagerReady.
    /// </summary>
    public TelmelorCameraManagerEvents Events { get { return _events; } set { if (value == null) _events = new TelmelorCameraManagerEvents(); else _events = value; } }

    /// <summary>
    /// Cameras that must report a connection before ManagerReady fires; nothing shown adds to this
    /// list, so it stays empty.
    /// </summary>
    List<string> ExpecetedCamera = new List<string>();

    /// <summary>
    /// Addresses that have reported a connection, kept free of duplicates by
    /// Events_CameraConnected.
    /// </summary>
    List<string> ActualCamera = new List<string>();


    List<ITelmelorCameraOnvif> telmelorCameras = new List<ITelmelorCameraOnvif>();

    NLog.Logger Logger = null;

    bool IsCamera { get; set; }= false;
    /// <summary>
    /// Latches after the first ManagerReady so the event fires at most once per manager instance.
    /// </summary>
    bool IsEventGenerater { get; set; } = false; 




    public TelmelorCameraManager(bool isCamera, NLog.Logger logger = null)
    {
        Logger = logger;
        IsCamera = isCamera;
    }
    public async Task AddCameras(IList<string> camerasIpAddress, bool forceHome)
    {
        foreach (var cam in camerasIpAddress)
        {
            await AddCamera(cam);
        }
        await ControlUnitReconnect();
    }
    public async Task AddCameras(IList<string> camerasIpAddress)
    {
        foreach (var cam in camerasIpAddress)
        {
            await AddCamera(cam);
        }
    }
    public async Task AddCamera(string cameraIpAddress)
    {
    }
    public async Task ControlUnitReconnect()
    {
    }
    void Events_CameraConnected(object sender, CameraConnectedArgs e)
    {
        // Repeated connect reports for one address are ignored, so ActualCamera holds each address
        // once.
        if (!ActualCamera.Exists(x => x.Equals(e.IpAddress)))
            ActualCamera.Add(e.IpAddress);
        // Readiness is re-checked on every report, including duplicates, because the latch
        // prevents a second event.
        PredictIsManagaerIsReady();
    }
    void PredictIsManagaerIsReady()
    {
        // All() is true on an empty sequence, so with no expected cameras the first connect report
        // makes the manager ready. Example: expected {A, B}, reported {A} stays not ready; once B
        // reports, it becomes ready.
        if (ExpecetedCamera.All(ActualCamera.Contains))
        {
            if (!IsEventGenerater)
            {
                Events.HandlerManagerReady(this, new ManagerReadyArgs());
                // The flag is set after invoking, so a handler that triggers another connect
                // report synchronously could raise the event a second time.
                IsEventGenerater = true;
            }
        }
    }
    #region Move
    private ITelmelorCameraOnvif GetCamera(string cameraIpAddress)
    {
        return null;
    }
    private int GetCameraIndex(string cameraIpAddress)
    {
        return -1;
    }
    private bool CameraExist(string cameraIpAddress)
    {
        return false;
    }
    public async Task MoveLeft(string cameraIpAddress)
    {
        // Both this check and the index check below must pass; either one failing returns silently
        // with no error or log entry.
        if (!CameraExist(cameraIpAddress)) return;
        var cameraIndex = GetCameraIndex(cameraIpAddress);
        if (cameraIndex == -1) return;

    }

    public async Task MoveRight(string cameraIpAddress)
    {
        if (!CameraExist(cameraIpAddress)) return;
        var cameraIndex = GetCameraIndex(cameraIpAddress);
        if (cameraIndex == -1) return;
    }

    public async Task MoveUp(string cameraIpAddress)
    {
        if (!CameraExist(cameraIpAddress)) return;
        var cameraIndex = GetCameraIndex(cameraIpAddress);
        if (cameraIndex == -1) return;
    }

    public async Task MoveDown(string cameraIpAddress)
    {
        if (!CameraExist(cameraIpAddress)) return;
        var cameraIndex = GetCameraIndex(cameraIpAddress);
        if (cameraIndex == -1) return;
    }

    public async Task MoveHome(string cameraIpAddress)
    {
        if (!CameraExist(cameraIpAddress)) return;
        var cameraIndex = GetCameraIndex(cameraIpAddress);
        if (cameraIndex == -1) return;
    }

    public async Task MoveStop(string cameraIpAddress)
    {
        if (!CameraExist(cameraIpAddress)) return;
        var cameraIndex = GetCameraIndex(cameraIpAddress);
        if (cameraIndex == -1) return;
    }

    #endregion
    #region Focus

    public async Task FocusIn(string cameraIpAddress)
    {
        if (!CameraExist(cameraIpAddress)) return;
        var cameraIndex = GetCameraIndex(cameraIpAddress);
        if (cameraIndex == -1) return;
    }

    public async Task FocusOut(string cameraIpAddress)
    {
        if (!CameraExist(cameraIpAddress)) return;
        var cameraIndex = GetCameraIndex(cameraIpAddress);
        if (cameraIndex == -1) return;
    }

    public async Task FocusStop(string cameraIpAddress)
    {
        if (!CameraExist(cameraIpAddress)) return;
        var cameraIndex = GetCameraIndex(cameraIpAddress);
        if (cameraIndex == -1) return;
    }

    #endregion
    #region Zoom
    public async Task ZoomIn(string cameraIpAddress)
    {
        if (!CameraExist(cameraIpAddress)) return;
        var cameraIndex = GetCameraIndex(cameraIpAddress);
        if (cameraIndex == -1) return;
    }

    public async Task ZoomOut(string cameraIpAddress)
    {
        if (!CameraExist(cameraIpAddress)) return;
        var cameraIndex = GetCameraIndex(cameraIpAddress);
        if (cameraIndex == -1) return;
    }

    public async Task ZoomStop(string cameraIpAddress)
    {
        if (!CameraExist(cameraIpAddress)) return;
        var cameraIndex = GetCameraIndex(cameraIpAddress);
        if (cameraIndex == -1) return;
    }

    #endregion
    #region Position

    public void SetPosition(string cameraIpAddress, int Position)
    {
        if (!CameraExist(cameraIpAddress)) return;
        var cameraIndex = GetCameraIndex(cameraIpAddress);
        if (cameraIndex == -1) return;
    }

    public void CallPosition(string cameraIpAddress, int Position)
    {
        if (!CameraExist(cameraIpAddress)) return;
        var cameraIndex = GetCameraIndex(cameraIpAddress);
        if (cameraIndex == -1) return;
    }
    #endregion


    /// <summary>
    /// An async void method cannot be awaited, and an exception thrown inside it escapes to the
    /// synchronization context instead of any caller.
    /// </summary>
    public async void TestCamera()
    {
    }






}
