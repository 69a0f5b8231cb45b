using Telmelor.Camera.Manager.Events.Args;

namespace Telmelor.Camera.Manager.Events;

public class TelmelorCameraManagerEvents
{

    public event EventHandler<ManagerReadyArgs> ManagerReady;
    /// <summary>
    /// Raises ManagerReady with this events object as the sender, not the sender passed in, so
    /// subscribers never see the manager here.
    /// </summary>
    public void HandlerManagerReady(object sender, ManagerReadyArgs args) => ManagerReady?.Invoke(this, args);

}
