/*
 * Reads resource type rows through Entity Framework Core and maps them to ResourceTypeItemResponse
 * objects, skipping rows whose IsDeleted is true. Lookups by id go through Exist, which uses
 * Guid.TryParse, so a malformed id counts as not found instead of throwing. GetByName returns null
 * when nothing matches, while GetById returns an empty response.
 */
using Microsoft.EntityFrameworkCore;
using SelvaFen.DataAccessLayer.Data;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Response.Res;
using SelvaFen.DataAccessLayer.Repositories.Interface;
using SelvaFen.DataAccessLayer.Repositories.ResourceType.Interface;

namespace SelvaFen.DataAccessLayer.Repositories.ResourceType
{
    internal class ResourceTypeRepository : BaseRepository, IResourceTypeRepository
    {
        public ResourceTypeRepository(TelmelorContext dbContext) : base(dbContext)
        {
        }

        #region Methods
        public async Task<bool> Exist(string id)
        {
            // For example, "abc" fails TryParse, and the method returns false before any database
            // query runs.
            if (!Guid.TryParse(id, out var sid))
                return false;
            if (await this.dbContext.ResourceTypes.AnyAsync(x => x.Id == sid && x.IsDeleted == false))
                return true;
            return false;
        }
        public async Task<IEnumerable<ResourceTypeItemResponse>> GetAll()
        {
            // The query is returned unexecuted: it runs only when the caller enumerates it, and
            // the context must still be alive then.
            return dbContext.ResourceTypes.Where(x => x.IsDeleted == false).Select(x => new ResourceTypeItemResponse()
            {
                Description = x.Description,
                Id = x.Id,
                Name = x.Name
            });
        }
        public async Task<ResourceTypeItemResponse> GetById(string id)
        {
            if (!await Exist(id))
                return new ResourceTypeItemResponse();
            var sid = Guid.Parse(id);
            var item = await this.dbContext.ResourceTypes.SingleAsync(x => x.Id == sid);
            return new ResourceTypeItemResponse()
            {
                Description = item.Description,
                Id = item.Id,
                Name = item.Name
            };
        }
        public async Task<ResourceTypeItemResponse?> GetByName(string name)
        {
            // A missing name, or one whose only row is marked deleted, gives null here, unlike
            // GetById, which returns an empty response.
            if (!await this.dbContext.ResourceTypes.AnyAsync(x => x.Name.Equals(name) && x.IsDeleted == false))
                return null;
            var item = await this.dbContext.ResourceTypes.SingleAsync(x => x.Name.Equals(name));
            return new ResourceTypeItemResponse()
            {
                Description = item.Description,
                Id = item.Id,
                Name = item.Name
            };
        }
        #endregion
    }
}
