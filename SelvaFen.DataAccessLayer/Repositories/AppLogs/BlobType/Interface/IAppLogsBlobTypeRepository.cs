namespace SelvaFen.DataAccessLayer.Repositories.AppLogs.BlobType.Interface
{
    /// <summary>
    /// Repository of the log attachment types; nothing calls a member of it yet.
    /// </summary>
    public interface IAppLogsBlobTypeRepository
    {
    }
}
