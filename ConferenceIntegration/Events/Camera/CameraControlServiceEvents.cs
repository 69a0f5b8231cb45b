/*
 * Republishes camera-user events. The internal handlers match EventHandler signatures, so they can
 * be attached to another source and forward the sender and args unchanged.
 */
using ConferenceIntegration.Events.Camera.Args;

namespace ConferenceIntegration.Events.Camera
{
    public class CameraControlServiceEvents
    {

        public event EventHandler<CurrentCameraUserArgs>? CurrentCameraUser;
        public event EventHandler<NoCameraUserArgs>? NoCameraUser;
        internal void HandlerCurrentCameraUser(object? sender, CurrentCameraUserArgs e) => CurrentCameraUser?.Invoke(sender, e);
        internal void HandlerNoCameraUser(object? sender, NoCameraUserArgs e) => NoCameraUser?.Invoke(sender, e);
    }
}
