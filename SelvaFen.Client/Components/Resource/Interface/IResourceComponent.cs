namespace SelvaFen.Client.Components.Resource.Interface;

/// <summary>
/// Reports a downloaded resource to the service.
/// </summary>
public interface IResourceComponent
{
    Task SetDownload(Guid resourceId);
}
