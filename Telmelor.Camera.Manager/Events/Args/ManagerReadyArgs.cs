/*
 * Empty event payload: a ManagerReady notice carries nothing beyond its sender.
 */
namespace Telmelor.Camera.Manager.Events.Args;

public class ManagerReadyArgs
{

}
