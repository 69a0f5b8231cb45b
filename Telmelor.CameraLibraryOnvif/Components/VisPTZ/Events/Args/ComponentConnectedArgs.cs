/*
 * Event data for the PTZ component's ComponentConnected event; ComponentType is fixed at
 * construction.
 */
namespace Telmelor.CameraLibraryOnvif.Components.VisPTZ.Events.Args
{
    public class ComponentConnectedArgs
    {
        public ComponentType ComponentType { get; }

        public ComponentConnectedArgs(ComponentType componentType)
        {
            ComponentType = componentType;
        }
    }
}
