namespace SelvaFen.DataAccessLayer.Repositories.AppLogs.Blob.Interface
{
    /// <summary>
    /// Repository of the log attachments (BlobItem); nothing calls a member of it yet.
    /// </summary>
    public interface IAppLogsBlobRepository
    {
    }
}
