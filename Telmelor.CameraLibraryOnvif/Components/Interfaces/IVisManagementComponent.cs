/*
 * Contract for a management-service component: its ComponentType, a replaceable Events hub, and
 * async Init.
 */
using Telmelor.CameraLibraryOnvif.Components.VisManagement.Events;

namespace Telmelor.CameraLibraryOnvif.Components.Interfaces
{
    public interface IVisManagementComponent
    {
        ComponentType ComponentType { get; }
        VisManagementComponentEvents Events { get; set; }

        Task Init();
    }
}
