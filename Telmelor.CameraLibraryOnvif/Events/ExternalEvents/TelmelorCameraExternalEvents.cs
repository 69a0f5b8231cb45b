/*
 * Public event hub. Subscribers attach to the two events, and library code raises them through the
 * matching Handler methods, which do nothing when no handler is attached.
 */
using Telmelor.CameraLibraryOnvif.Events.ExternalEvents.Args;

namespace Telmelor.CameraLibraryOnvif.Events.ExternalEvents
{
    public class TelmelorCameraExternalEvents
    {
        public TelmelorCameraExternalEvents()
        {
            
        }

        public event EventHandler<CameraConnectedArgs>? CameraConnected;
        public event EventHandler<CameraPositionChangedArgs>? CameraPositionChanged;

        public void HandlerCameraConnected(object sender, CameraConnectedArgs e) => CameraConnected?.Invoke(sender, e);
        public void HandlerCameraPositionChanged(object sender, CameraPositionChangedArgs e) => CameraPositionChanged?.Invoke(sender, e);
    }

    
}
