/*
 * Reads and writes resource rows through Entity Framework Core and maps each one to a
 * ResourceItemResponse with a nested ResourceTypeItemResponse. GetById, Remove and Update first
 * call Exist, which counts only rows whose IsDeleted is false. When that check fails they return a
 * response with default values, or false. Ids arrive as strings and go through Guid.Parse, so text
 * that is not a GUID raises FormatException instead of a not-found result.
 */
using Microsoft.EntityFrameworkCore;
using SelvaFen.DataAccessLayer.Data;
using SelvaFen.DataAccessLayer.Models.Database.MSSQL.Res;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.Integration;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.Res;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Response.Res;
using SelvaFen.DataAccessLayer.Repositories.Interface;
using SelvaFen.DataAccessLayer.Repositories.Resource.Interface;

namespace SelvaFen.DataAccessLayer.Repositories.Resource
{
    internal class ResourceRepository : BaseRepository, IResourceRepository
    {
        public ResourceRepository(TelmelorContext dbContext) : base(dbContext)
        {
        }

        #region Methods
        public async Task<ResourceItemResponse> Add(AddResourceRequest request)
        {
            // A new resource starts with IsDeleted false, so Exist and the queries see it at once;
            // Id is left unset here, and the response takes whatever item.Id holds after saving.
            Models.Database.MSSQL.Res.Resource item = new Models.Database.MSSQL.Res.Resource()
            {
                AbsolutePath = request.AbsolutePath,
                Description = request.Description,
                IsDeleted = false,
                Name = request.Name,
                RelativePath = request.RelativePath,
                Checksum=request.Checksum,
                Size=request.Size,
                TypeID=request.TypeID
            };

            await this.dbContext.Resources.AddAsync(item);
            // Saving before the response is built means the returned values come from the stored
            // entity.
            await this.dbContext.SaveChangesAsync();

            // The Type reference is loaded after saving because only TypeID was set; a resource
            // without a type gives a Type with null fields.
            await this.dbContext.Entry<Models.Database.MSSQL.Res.Resource>(item).Reference(x => x.Type).LoadAsync();

            return new ResourceItemResponse()
            {
                Id = item.Id,
                AbsolutePath= item.AbsolutePath,
                Name= item.Name,
                Description= item.Description,
                Checksum= item.Checksum,
                RelativePath = item.RelativePath,
                Size = item.Size,
                Type = new ResourceTypeItemResponse() { Id = item.Type?.Id,Description = item.Type?.Description,Name = item.Type?.Name }
            };
        }
        /// <summary>
        /// Returns true only for a row with this id that is not marked deleted; for an id such as
        /// "abc", Guid.Parse throws FormatException before any query runs.
        /// </summary>
        public async Task<bool> Exist(string id)
        {
            var sid = Guid.Parse(id);
            if (await this.dbContext.Resources.AnyAsync(x => x.Id == sid && x.IsDeleted == false))
                return true;
            return false;
        }
        public async Task<IEnumerable<ResourceItemResponse>> GetAll()
        {
            // The query is returned unexecuted as an IEnumerable, so it runs only when the caller
            // enumerates it, and the context must still be alive then. The Type fields are read
            // inside the projection, so EF builds them into the SQL without an Include.
            return this.dbContext.Resources.Where(x => x.IsDeleted == false)
                .Select(item => new ResourceItemResponse()
                {
                    Id = item.Id,
                    AbsolutePath=item.AbsolutePath,
                    Name = item.Name,
                    Checksum = item.Checksum,
                    Description = item.Description,
                    RelativePath = item.RelativePath,
                    Size = item.Size,
                    Type = new ResourceTypeItemResponse() {
                        Id = item.Type.Id,
                        Description = item.Type.Description,
                        Name = item.Type.Name
                    }
                }
                );
        }
        public async Task<ResourceItemResponse> GetById(string id)
        {
            // A missing or deleted id yields a ResourceItemResponse with default field values
            // rather than null, so callers have to inspect its fields.
            if (!await Exist(id))
                return new ResourceItemResponse();
            // Include loads the Type row in the same query; this SingleAsync does not filter on
            // IsDeleted and relies on the Exist check above.
            var item = await this.dbContext.Resources.Include(x => x.Type).SingleAsync(x => x.Id == Guid.Parse(id));
            return new ResourceItemResponse()
            {
                Id = item.Id,
                AbsolutePath = item.AbsolutePath,
                Name = item.Name,
                Description = item.Description,
                Checksum = item.Checksum,
                RelativePath = item.RelativePath,
                Size = item.Size,
                Type = new ResourceTypeItemResponse() { Id=item.Type?.Id,Description=item.Type?.Description,Name=item.Type?.Name}
            };
        }
        public async Task<bool> Remove(string id)
        {
            if (!await Exist(id))
                return false;
            // The row is deleted from the table rather than flagged through IsDeleted; a row that
            // is already flagged fails Exist above, so the method returns false and leaves it in
            // place.
            var item = await dbContext.Resources.SingleAsync(x => x.Id == Guid.Parse(id));
            this.dbContext.Resources.Remove(item);
            await this.dbContext.SaveChangesAsync();
            return true;
        }
        /// <summary>
        /// Takes the id as a Guid but turns it into text for Exist, which parses it back; a missing
        /// or deleted id returns a response with default values.
        /// </summary>
        public async Task<ResourceItemResponse> Update(Guid Id,UpdateFileNameRequest request)
        {
            if (!await Exist(Id.ToString()))
                return new ResourceItemResponse();
            var item = await this.dbContext.Resources.SingleAsync(x => x.Id.Equals(Id));
            item.Name = request.FileName;
            // Update marks the whole entity as modified, so SaveChangesAsync writes every column,
            // not only Name.
            this.dbContext.Resources.Update(item);
            await this.dbContext.SaveChangesAsync();
            // As in Add, the Type reference is loaded after saving so that the response carries
            // the type's fields.
            await this.dbContext.Entry<Models.Database.MSSQL.Res.Resource>(item).Reference(x => x.Type).LoadAsync();
            return new ResourceItemResponse()
            {
                Id = item.Id,
                AbsolutePath=item.AbsolutePath,
                Name=item.Name,
                Description=item.Description,
                Checksum=item.Checksum,
                RelativePath=item.RelativePath,
                Size=item.Size,
                Type= new ResourceTypeItemResponse() { Id=item.Type?.Id,Description=item.Type?.Description,Name=item.Type?.Name}
            };
        }
        #endregion
    }
}
