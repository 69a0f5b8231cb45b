/*
 * Declares an internal-events type whose only member is an empty constructor.
 */
namespace Telmelor.CameraLibraryOnvif.Events.InternalEvents
{
    public class TelmelorCameraInternalEvents
    {
        public TelmelorCameraInternalEvents()
        {

        }
    }
}
