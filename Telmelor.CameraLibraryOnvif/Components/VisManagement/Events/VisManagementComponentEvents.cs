/*
 * Event hub for a management component: HandlerComponentConnected raises ComponentConnected with
 * the given sender and args, and does nothing when no handler is subscribed.
 */
using Telmelor.CameraLibraryOnvif.Components.VisManagement.Events.Args;

namespace Telmelor.CameraLibraryOnvif.Components.VisManagement.Events
{
    public class VisManagementComponentEvents
    {
        public VisManagementComponentEvents()
        {

        }

        public event EventHandler<ComponentConnectedArgs>? ComponentConnected;

        public void HandlerComponentConnected(object sender, ComponentConnectedArgs e) => ComponentConnected?.Invoke(sender, e);
    }
}
