/*
 * Event hub for a PTZ component with two events, ComponentConnected and CameraPositionChanged.
 * Each Handler method forwards the given sender and args to the subscribers of its event and does
 * nothing when none are attached.
 */
using Telmelor.CameraLibraryOnvif.Components.VisPTZ.Events.Args;
using Telmelor.CameraLibraryOnvif.Events.ExternalEvents.Args;

namespace Telmelor.CameraLibraryOnvif.Components.VisPTZ.Events
{
    public class VisPTZComponentEvents
    {
        public VisPTZComponentEvents()
        {

        }

        public event EventHandler<ComponentConnectedArgs>? ComponentConnected;
        public event EventHandler<CameraPositionChangedArgs>? CameraPositionChanged;

        public void HandlerComponentConnected(object sender, ComponentConnectedArgs e) => ComponentConnected?.Invoke(sender, e);
        public void HandlerCameraPositionChanged(object sender, CameraPositionChangedArgs e) => CameraPositionChanged?.Invoke(sender, e);
    }
}
