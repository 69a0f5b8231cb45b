/*
 * Reads, creates, renames and soft-deletes rows of dbContext.LogEventRuns and returns them as
 * EventRunResponseItem copies made by ToItem. Token and Kid/Rid lookups go through Find, and each
 * Delete overload goes through the private Delete. Both apply the IsDeleted == false filter before
 * the caller's predicate, and the Exist overloads apply it too. GetById and Update call Exist
 * before SingleAsync, so a missing or soft-deleted Id raises ItemNotExistException instead of a
 * query error. Each write ends with one SaveChangesAsync.
 */
using System.Linq.Expressions;
using System.Net;
using Common.Exceptions;
using Microsoft.EntityFrameworkCore;
using SelvaFen.DataAccessLayer.Data;
using SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.AppLogs;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Response.AppLogs.EventRun;
using SelvaFen.DataAccessLayer.Repositories.AppLogs.EventRun.Interface;
using SelvaFen.DataAccessLayer.Repositories.Interface;

namespace SelvaFen.DataAccessLayer.Repositories.AppLogs.EventRun
{
    /// <summary>
    /// Event runs in the LogEventRuns table. Deletion is soft (IsDeleted), and the lookups treat
    /// soft-deleted runs as absent. The run's documents in MongoDB are not touched here.
    /// </summary>
    internal class EventRunRepository : BaseRepository, IEventRunRepository
    {
        public EventRunRepository(TelmelorContext dbContext) : base(dbContext)
        {
        }

        public async Task<IEnumerable<EventRunResponseItem>> GetAll()
        {
            // The always-true predicate still passes through Find's live filter, so soft-deleted
            // runs are left out, and an empty table yields an empty sequence.
            return await Find(x => true);
        }

        public async Task<EventRunResponseItem> GetById(Guid Id)
        {
            if (!await Exist(Id)) throw new ItemNotExistException("EventRun", "Id", Id.ToString());
            // Exist has already excluded deleted runs, so this fetch by Id alone finds the row it
            // confirmed.
            return ToItem(await dbContext.LogEventRuns.SingleAsync(x => x.Id == Id));
        }

        public async Task<IEnumerable<EventRunResponseItem>> GetByToken(string Token)
        {
            // Several live runs may share a token, hence a sequence; no match gives an empty one,
            // not an exception.
            return await Find(x => x.Token == Token);
        }

        public async Task<IEnumerable<EventRunResponseItem>> GetByKidRid(int Kid, int Rid)
        {
            return await Find(x => x.Kid == Kid && x.Rid == Rid);
        }

        public async Task<bool> Exist(Guid Id)
        {
            // Only live rows count, so for a soft-deleted Id this gives false, and GetById and
            // Update then throw ItemNotExistException.
            return await dbContext.LogEventRuns.AnyAsync(x => x.Id == Id && x.IsDeleted == false);
        }

        public async Task<bool> Exist(string Token)
        {
            return await dbContext.LogEventRuns.AnyAsync(x => x.Token == Token && x.IsDeleted == false);
        }

        public async Task<bool> Exist(int Kid, int Rid)
        {
            return await dbContext.LogEventRuns.AnyAsync(x => x.Kid == Kid && x.Rid == Rid && x.IsDeleted == false);
        }

        /// <summary>
        /// LocalIp must be an IP address (LocalIP is required), otherwise IPAddress.Parse throws.
        /// </summary>
        public async Task<EventRunResponseItem> Create(EventRunRequestCreated request)
        {
            // The entity is built before AddAsync, so when the parse throws, nothing is added or
            // saved.
            LogEventRun item = new LogEventRun()
            {
                Kid = request.Kid,
                Rid = request.Rid,
                Token = request.Token,
                LocalIP = IPAddress.Parse(request.LocalIp!),
                Hostname = request.Hostname,
                IsDeleted = false
            };

            await dbContext.LogEventRuns.AddAsync(item);
            await dbContext.SaveChangesAsync();

            // ToItem reads the tracked entity after the save, so it carries whatever the save
            // wrote back into it.
            return ToItem(item);
        }

        /// <summary>
        /// Sets the run's Name and Description.
        /// </summary>
        public async Task<EventRunResponseItem> Update(EventRunRequestUpdate request)
        {
            if (!await Exist(request.Id)) throw new ItemNotExistException("EventRun", "Id", request.Id.ToString());

            LogEventRun item = await dbContext.LogEventRuns.SingleAsync(x => x.Id == request.Id);
            // Both fields are overwritten as given, null included; Kid, Rid, Token, LocalIP and
            // IsDeleted stay as they were.
            item.Name = request.Name;
            item.Description = request.Description;
            await dbContext.SaveChangesAsync();

            return ToItem(item);
        }

        public async Task<bool> Delete(Guid Id)
        {
            return await Delete(x => x.Id == Id);
        }

        public async Task<bool> Delete(IEnumerable<Guid> Ids)
        {
            // With an empty Ids nothing matches, so no row changes and the result is false.
            return await Delete(x => Ids.Contains(x.Id));
        }

        public async Task<bool> Delete(string Token)
        {
            return await Delete(x => x.Token == Token);
        }

        public async Task<bool> Delete(int Kid, int Rid)
        {
            return await Delete(x => x.Kid == Kid && x.Rid == Rid);
        }

        #region Private functions
        private async Task<IEnumerable<EventRunResponseItem>> Find(Expression<Func<LogEventRun, bool>> predicate)
        {
            var items = await dbContext.LogEventRuns.Where(x => x.IsDeleted == false).Where(predicate).ToListAsync();
            // The rows are already loaded, so enumerating the result runs no further query, though
            // each enumeration builds fresh items.
            return items.Select(ToItem);
        }

        /// <summary>
        /// Marks the matching live runs deleted; false when none matched.
        /// </summary>
        private async Task<bool> Delete(Expression<Func<LogEventRun, bool>> predicate)
        {
            // Runs that are already deleted are filtered out, so deleting the same run twice
            // returns false the second time.
            var items = await dbContext.LogEventRuns.Where(x => x.IsDeleted == false).Where(predicate).ToListAsync();
            foreach (var item in items)
            {
                item.IsDeleted = true;
            }
            await dbContext.SaveChangesAsync();
            // Example: two live runs with Kid 12 and Rid 34 are both marked, and the call returns
            // true.
            return items.Count > 0;
        }

        private static EventRunResponseItem ToItem(LogEventRun item)
        {
            return new EventRunResponseItem()
            {
                Id = item.Id,
                Created = item.Created,
                Updated = item.Updated,
                Kid = item.Kid,
                Rid = item.Rid,
                Token = item.Token,
                LocalIp = item.LocalIP.ToString(),
                Hostname = item.Hostname,
                Name = item.Name,
                Description = item.Description
            };
        }
        #endregion
    }
}
