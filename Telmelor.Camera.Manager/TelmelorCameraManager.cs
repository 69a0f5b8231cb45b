/*
 * Manages a set of ONVIF PTZ cameras addressed by IP. AddCamera only records an address together
 * with a per-camera factory resolved from a private DI container. ControlUnitReconnect then
 * initialises a PTZ component for each camera, and each component's connection is relayed through
 * CameraEvents to Events_CameraConnected, which raises ManagerReady once all recorded addresses
 * have connected. Each later command looks up the address, creates a fresh component from that
 * camera's factory with the shared credentials and port, sends one operation and disposes the
 * component. AddCamera must therefore come before ControlUnitReconnect and any command, and an
 * unknown address is ignored without error.
 */
using Microsoft.Extensions.DependencyInjection;
using NLog;
using NLog.Extensions.Logging;
using Telmelor.Camera.Manager.Events;
using Telmelor.Camera.Manager.Events.Args;
using Telmelor.Camera.Manager.Interface;
using Telmelor.CameraLibraryOnvif.Components;
using Telmelor.CameraLibraryOnvif.Events.ExternalEvents;
using Telmelor.CameraLibraryOnvif.Events.ExternalEvents.Args;
using Telmelor.CameraLibraryOnvif.Extensions;
using Telmelor.CameraLibraryOnvif.Interface;
namespace Telmelor.Camera.Manager;


public sealed class TelmelorCameraManager : ITelmelorCameraManager
{
    /// <summary>
    /// Public field behind Events; writing the field directly skips the null replacement that the
    /// property setter applies.
    /// </summary>
    public TelmelorCameraManagerEvents _events = new TelmelorCameraManagerEvents();

    /// <summary>
    /// A null assignment installs a fresh, empty instance, so Events is never null. Swapping the
    /// instance leaves handlers on the old one without notice, since ManagerReady is raised on
    /// whatever Events holds at that moment.
    /// </summary>
    public TelmelorCameraManagerEvents Events { get { return _events; } set { if (value == null) _events = new TelmelorCameraManagerEvents(); else _events = value; } }

    /// <summary>
    /// Cameras given to AddCamera, by address; each must report a connection before ManagerReady
    /// fires.
    /// </summary>
    List<string> ExpecetedCamera = new List<string>();

    /// <summary>
    /// Addresses that have reported a connection, without duplicates; compared against
    /// ExpecetedCamera to decide readiness and never cleared.
    /// </summary>
    List<string> ActualCamera = new List<string>();


    /// <summary>
    /// The 008 component factory of each camera, at the same index as its address in ExpecetedCamera.
    /// </summary>
    List<ITelmelorCameraOnvif> telmelorCameras = new List<ITelmelorCameraOnvif>();

    /// <summary>
    /// Credentials and ONVIF port the manager uses for every camera.
    /// </summary>
    public string Username { get; set; } = "admin";
    public string Password { get; set; } = "admin";
    /// <summary>
    /// Username, Password and Port are read each time a component is created, so a change applies
    /// to every later command, not only to cameras added afterwards.
    /// </summary>
    public int Port { get; set; } = 81;

    /// <summary>
    /// 008 builds its components through DI, so the manager keeps its own container; 008 logs go to NLog.
    /// </summary>
    readonly IServiceProvider CameraServices = new ServiceCollection().AddLogging(builder => builder.AddNLog()).AddTelmelorCameraOnvif().BuildServiceProvider();

    /// <summary>
    /// Relays every camera's connection as CameraConnected to Events_CameraConnected.
    /// </summary>
    readonly TelmelorCameraExternalEvents CameraEvents = new TelmelorCameraExternalEvents();

    /// <summary>
    /// Optional; every log call uses ?. so a manager built without a logger logs nothing of its
    /// own.
    /// </summary>
    NLog.Logger Logger = null;

    bool IsCamera { get; set; }= false;
    /// <summary>
    /// Set to true after the first ManagerReady, so the event is raised at most once per manager
    /// instance.
    /// </summary>
    bool IsEventGenerater { get; set; } = false; 




    public TelmelorCameraManager(bool isCamera, NLog.Logger logger = null)
    {
        Logger = logger;
        IsCamera = isCamera;
        // Subscribed once here, so connections relayed by every ControlUnitReconnect pass reach
        // this same handler.
        CameraEvents.CameraConnected += Events_CameraConnected;
    }
    /// <summary>
    /// Registers each address in list order, then connects them all; ControlUnitReconnect also
    /// connects again any cameras added earlier.
    /// </summary>
    public async Task AddCameras(IList<string> camerasIpAddress, bool forceHome)
    {
        foreach (var cam in camerasIpAddress)
        {
            await AddCamera(cam);
        }
        await ControlUnitReconnect();
    }
    /// <summary>
    /// Registers only; nothing is connected until ControlUnitReconnect runs.
    /// </summary>
    public async Task AddCameras(IList<string> camerasIpAddress)
    {
        foreach (var cam in camerasIpAddress)
        {
            await AddCamera(cam);
        }
    }
    /// <summary>
    /// Only registers the camera; ControlUnitReconnect connects it.
    /// </summary>
    public async Task AddCamera(string cameraIpAddress)
    {
        // A repeated address is ignored, which keeps ExpecetedCamera unique and its indices
        // aligned with telmelorCameras.
        if (CameraExist(cameraIpAddress)) return;
        ExpecetedCamera.Add(cameraIpAddress);
        // Added in the same step as the address so both lists hold a camera at the same index;
        // nothing removes from either list.
        telmelorCameras.Add(CameraServices.GetRequiredService<ITelmelorCameraOnvif>());
        Logger?.Info($"Camera [{cameraIpAddress}] added");
    }
    /// <summary>
    /// Connects every added camera in turn: its PTZ component sends it home and reports it
    /// connected, which is relayed as CameraConnected.
    /// </summary>
    public async Task ControlUnitReconnect()
    {
        // Iterates a copy, so a camera added while an Init is awaited does not throw a
        // collection-modified exception; that camera waits for the next call.
        foreach (var cameraIpAddress in ExpecetedCamera.ToList())
        {
            await using var camera = GetPTZComponent(cameraIpAddress);
            // The lambda captures this iteration's address, so the relayed args name the camera
            // whose component connected; the sender passed on is the component.
            camera.Events.ComponentConnected += (sender, e) => CameraEvents.HandlerCameraConnected(sender, new CameraConnectedArgs(cameraIpAddress));
            // Awaited one camera at a time; an exception from Init ends the loop and leaves the
            // remaining cameras unconnected.
            await camera.Init();
        }
    }
    void Events_CameraConnected(object sender, CameraConnectedArgs e)
    {
        // Duplicate reports, for example from a second ControlUnitReconnect, leave ActualCamera
        // unchanged.
        if (!ActualCamera.Exists(x => x.Equals(e.IpAddress)))
            ActualCamera.Add(e.IpAddress);
        PredictIsManagaerIsReady();
    }
    void PredictIsManagaerIsReady()
    {
        // Example: A and B are expected. A connects, so ActualCamera is [A]; B is missing and
        // nothing fires. B connects and ManagerReady fires. With no cameras added, All is true,
        // but this check only runs after a connection report.
        if (ExpecetedCamera.All(ActualCamera.Contains))
        {
            if (!IsEventGenerater)
            {
                // Raised with the manager as sender and before the flag is set, so a handler that
                // throws leaves the flag false and a later connection raises the event again.
                Events.HandlerManagerReady(this, new ManagerReadyArgs());
                IsEventGenerater = true;
            }
        }
    }
    #region Move
    private ITelmelorCameraOnvif GetCamera(string cameraIpAddress)
    {
        var cameraIndex = GetCameraIndex(cameraIpAddress);
        // Null for an unknown address; GetPTZComponent dereferences this without a check, so
        // callers verify the address first.
        return cameraIndex == -1 ? null : telmelorCameras[cameraIndex];
    }
    private int GetCameraIndex(string cameraIpAddress)
    {
        return ExpecetedCamera.IndexOf(cameraIpAddress);
    }
    private bool CameraExist(string cameraIpAddress)
    {
        return ExpecetedCamera.Contains(cameraIpAddress);
    }
    private VisPTZComponent GetPTZComponent(string cameraIpAddress)
    {
        // Creates a new component on every call; the move, zoom and reconnect callers dispose it
        // with await using after one operation.
        return GetCamera(cameraIpAddress).CreateComponnet<VisPTZComponent>(Username, Password, cameraIpAddress, Port);
    }
    public async Task MoveLeft(string cameraIpAddress)
    {
        // An unknown address returns a completed task with nothing sent and no error; the index
        // check that follows rejects the same addresses.
        if (!CameraExist(cameraIpAddress)) return;
        var cameraIndex = GetCameraIndex(cameraIpAddress);
        if (cameraIndex == -1) return;
        await using var camera = GetPTZComponent(cameraIpAddress);
        await camera.MoveLeft();

    }

    public async Task MoveRight(string cameraIpAddress)
    {
        if (!CameraExist(cameraIpAddress)) return;
        var cameraIndex = GetCameraIndex(cameraIpAddress);
        if (cameraIndex == -1) return;
        await using var camera = GetPTZComponent(cameraIpAddress);
        await camera.MoveRight();
    }

    public async Task MoveUp(string cameraIpAddress)
    {
        if (!CameraExist(cameraIpAddress)) return;
        var cameraIndex = GetCameraIndex(cameraIpAddress);
        if (cameraIndex == -1) return;
        await using var camera = GetPTZComponent(cameraIpAddress);
        await camera.MoveUp();
    }

    public async Task MoveDown(string cameraIpAddress)
    {
        if (!CameraExist(cameraIpAddress)) return;
        var cameraIndex = GetCameraIndex(cameraIpAddress);
        if (cameraIndex == -1) return;
        await using var camera = GetPTZComponent(cameraIpAddress);
        await camera.MoveDown();
    }

    public async Task MoveHome(string cameraIpAddress)
    {
        if (!CameraExist(cameraIpAddress)) return;
        var cameraIndex = GetCameraIndex(cameraIpAddress);
        if (cameraIndex == -1) return;
        await using var camera = GetPTZComponent(cameraIpAddress);
        await camera.MoveHome();
    }

    public async Task MoveStop(string cameraIpAddress)
    {
        if (!CameraExist(cameraIpAddress)) return;
        var cameraIndex = GetCameraIndex(cameraIpAddress);
        if (cameraIndex == -1) return;
        await using var camera = GetPTZComponent(cameraIpAddress);
        // MoveStop reaches the camera through a new component, not the one that started the
        // motion, since none is kept between calls.
        await camera.MoveStop();
    }

    #endregion
    #region Focus
    // 008 has no focus operation (ONVIF keeps focus in the imaging service, which 008 does not
    // drive), so the focus calls send nothing to the camera: each only logs a warning.

    public async Task FocusIn(string cameraIpAddress)
    {
        if (!CameraExist(cameraIpAddress)) return;
        var cameraIndex = GetCameraIndex(cameraIpAddress);
        if (cameraIndex == -1) return;
        Logger?.Warn($"Camera [{cameraIpAddress}] FocusIn: no focus over ONVIF PTZ, nothing sent");
    }

    public async Task FocusOut(string cameraIpAddress)
    {
        if (!CameraExist(cameraIpAddress)) return;
        var cameraIndex = GetCameraIndex(cameraIpAddress);
        if (cameraIndex == -1) return;
        Logger?.Warn($"Camera [{cameraIpAddress}] FocusOut: no focus over ONVIF PTZ, nothing sent");
    }

    public async Task FocusStop(string cameraIpAddress)
    {
        if (!CameraExist(cameraIpAddress)) return;
        var cameraIndex = GetCameraIndex(cameraIpAddress);
        if (cameraIndex == -1) return;
        Logger?.Warn($"Camera [{cameraIpAddress}] FocusStop: no focus over ONVIF PTZ, nothing sent");
    }

    #endregion
    #region Zoom
    public async Task ZoomIn(string cameraIpAddress)
    {
        if (!CameraExist(cameraIpAddress)) return;
        var cameraIndex = GetCameraIndex(cameraIpAddress);
        if (cameraIndex == -1) return;
        await using var camera = GetPTZComponent(cameraIpAddress);
        await camera.ZoomIn();
    }

    public async Task ZoomOut(string cameraIpAddress)
    {
        if (!CameraExist(cameraIpAddress)) return;
        var cameraIndex = GetCameraIndex(cameraIpAddress);
        if (cameraIndex == -1) return;
        await using var camera = GetPTZComponent(cameraIpAddress);
        await camera.ZoomOut();
    }

    public async Task ZoomStop(string cameraIpAddress)
    {
        if (!CameraExist(cameraIpAddress)) return;
        var cameraIndex = GetCameraIndex(cameraIpAddress);
        if (cameraIndex == -1) return;
        await using var camera = GetPTZComponent(cameraIpAddress);
        await camera.ZoomStop();
    }

    #endregion
    #region Position

    public void SetPosition(string cameraIpAddress, int Position)
    {
        if (!CameraExist(cameraIpAddress)) return;
        var cameraIndex = GetCameraIndex(cameraIpAddress);
        if (cameraIndex == -1) return;
        // The component is created and used in one expression with no await, so this returns as
        // soon as SetPosition returns.
        GetPTZComponent(cameraIpAddress).SetPosition(Position);
    }

    public void CallPosition(string cameraIpAddress, int Position)
    {
        if (!CameraExist(cameraIpAddress)) return;
        var cameraIndex = GetCameraIndex(cameraIpAddress);
        if (cameraIndex == -1) return;
        GetPTZComponent(cameraIpAddress).CallPosition(Position);
    }
    #endregion


    /// <summary>
    /// async void: callers cannot await or catch its work. It runs synchronously up to the first
    /// await, and the rest continues after TestCamera has returned.
    /// </summary>
    public async void TestCamera()
    {
        // Reads each camera's device information (DNS, hostname, network interfaces, protocols);
        // 008 logs the results and any failure.
        foreach (var cameraIpAddress in ExpecetedCamera.ToList())
        {
            // Uses the management component instead of PTZ, created from the same per-camera
            // factory with the shared credentials and port.
            await using var camera = GetCamera(cameraIpAddress).CreateComponnet<VisManagementComponent>(Username, Password, cameraIpAddress, Port);
            await camera.Init();
        }
    }






}
