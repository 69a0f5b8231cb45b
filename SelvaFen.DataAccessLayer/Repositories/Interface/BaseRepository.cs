/*
 * Base class that gives derived repositories one TelmelorContext, held in the protected dbContext
 * field for their queries.
 */
using SelvaFen.DataAccessLayer.Data;

namespace SelvaFen.DataAccessLayer.Repositories.Interface
{
    internal abstract class BaseRepository
    {
        protected readonly TelmelorContext dbContext;
        public BaseRepository(TelmelorContext dbContext)
        {
            this.dbContext = dbContext;
        }
    }
}
