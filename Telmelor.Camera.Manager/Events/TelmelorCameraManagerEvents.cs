using Telmelor.Camera.Manager.Events.Args;

namespace Telmelor.Camera.Manager.Events;

public class TelmelorCameraManagerEvents
{

    public event EventHandler<ManagerReadyArgs> ManagerReady;
    /// <summary>
    /// Raises ManagerReady with the sender passed in, so subscribers see the manager.
    /// </summary>
    public void HandlerManagerReady(object sender, ManagerReadyArgs args) => ManagerReady?.Invoke(sender, args);

}
