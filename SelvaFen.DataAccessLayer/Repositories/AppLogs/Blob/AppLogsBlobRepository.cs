/*
 * Gives IAppLogsBlobRepository an implementation on BaseRepository over TelmelorContext; it
 * declares no members beyond passing the context to the base.
 */
using SelvaFen.DataAccessLayer.Data;
using SelvaFen.DataAccessLayer.Repositories.AppLogs.Blob.Interface;
using SelvaFen.DataAccessLayer.Repositories.Interface;

namespace SelvaFen.DataAccessLayer.Repositories.AppLogs.Blob
{
    internal class AppLogsBlobRepository : BaseRepository, IAppLogsBlobRepository
    {
        public AppLogsBlobRepository(TelmelorContext dbContext) : base(dbContext)
        {
        }
    }
}
