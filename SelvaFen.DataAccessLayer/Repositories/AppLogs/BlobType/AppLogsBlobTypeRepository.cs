/*
 * Gives IAppLogsBlobTypeRepository an implementation on BaseRepository over TelmelorContext; it
 * declares no members of its own beyond passing the context to the base.
 */
using SelvaFen.DataAccessLayer.Data;
using SelvaFen.DataAccessLayer.Repositories.AppLogs.BlobType.Interface;
using SelvaFen.DataAccessLayer.Repositories.Interface;

namespace SelvaFen.DataAccessLayer.Repositories.AppLogs.BlobType
{
    internal class AppLogsBlobTypeRepository : BaseRepository, IAppLogsBlobTypeRepository
    {
        public AppLogsBlobTypeRepository(TelmelorContext dbContext) : base(dbContext)
        {
        }
    }
}
