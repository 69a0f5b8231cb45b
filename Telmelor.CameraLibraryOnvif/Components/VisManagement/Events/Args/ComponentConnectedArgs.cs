/*
 * Event data for the management component's ComponentConnected event, holding the ComponentType
 * fixed at construction.
 */
namespace Telmelor.CameraLibraryOnvif.Components.VisManagement.Events.Args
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
