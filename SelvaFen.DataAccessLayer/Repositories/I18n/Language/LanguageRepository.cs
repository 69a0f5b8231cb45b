/*
 * Keeps Language rows in the EF Core context using soft delete. A row with IsDeleted set stays in
 * the table, but Exists, GetAll, GetById, Update and Delete treat it as absent. Create rejects a
 * new language whose ShortCulture, Culture or Name is already used by any stored row. GetById and
 * Update first call Exists, then load the row, so each needs two queries. Missing rows raise
 * ItemNotExistException.
 */
using Common.Exceptions;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading.Tasks;
using SelvaFen.DataAccessLayer.Data;
using SelvaFen.DataAccessLayer.Models.Database.MSSQL.I18n;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.I18n.Language;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Response.I18n.Language;
using SelvaFen.DataAccessLayer.Repositories.I18n.Language.Interface;
using SelvaFen.DataAccessLayer.Repositories.Interface;

namespace SelvaFen.DataAccessLayer.Repositories.I18n.Language
{
    internal class LanguageRepository : BaseRepository, ILanguageRepository
    {
        public LanguageRepository(TelmelorContext dbContext) : base(dbContext)
        {
        }

        public async Task<LanguageSimpleItemResponse> Create(LanguageCreateRequest item)
        {
            // Checks run in this order, and only the first conflict is reported. They do not
            // filter on IsDeleted, so a soft-deleted language still blocks reuse of its values.
            if (await dbContext.Languages.AnyAsync(x => x.ShortCulture.Equals(item.ShortCulture))) throw new ItemAlreadyExistException("ShortCulture", item.ShortCulture);
            if (await dbContext.Languages.AnyAsync(x => x.Culture.Equals(item.Culture))) throw new ItemAlreadyExistException("Culture", item.Culture);
            if (await dbContext.Languages.AnyAsync(x => x.Name.Equals(item.Name))) throw new ItemAlreadyExistException("Name", item.Name);

            var newItem = new Models.Database.MSSQL.I18n.Language()
            {
                Name = item.Name,
                Culture = item.Culture,
                ShortCulture = item.ShortCulture,
                IsDeleted = false,
                Description = item.Description,
            };

            await dbContext.Languages.AddAsync(newItem);
            await dbContext.SaveChangesAsync();

            // Built after SaveChangesAsync, so a store-generated Id is already on newItem. Created
            // and Updated are not set here and show whatever the entity holds after saving.
            return new LanguageSimpleItemResponse()
            {
                Id = newItem.Id,
                Name = newItem.Name,
                Culture = newItem.Culture,
                ShortCulture = newItem.ShortCulture,
                Created = newItem.Created,
                Updated = newItem.Updated,
                Description = newItem.Description,
            };
        }

        /// <summary>
        /// Soft delete: the row stays and only IsDeleted is set. Runs synchronously, so the
        /// ItemNotExistException for an unknown or deleted Id reaches the caller.
        /// </summary>
        public void Delete(int Id)
        {
            if (!dbContext.Languages.Any(x => x.Id == Id && x.IsDeleted == false)) throw new ItemNotExistException("Language", "Id", Convert.ToString(Id));
            // Single without the IsDeleted filter is enough here, because the Any check just
            // proved a live row with this Id exists.
            var item = dbContext.Languages.Single(x => x.Id == Id);
            item.IsDeleted = true;
            dbContext.SaveChanges();
        }

        public async Task<bool> Exists(int Id)
        {
            // A deleted row counts as missing, exactly like an Id that was never stored.
            if (!await dbContext.Languages.AnyAsync(x => x.Id == Id && x.IsDeleted == false)) return false;
            return true;
        }

        public LanguageSimpleAllItemResponse GetAll()
        {
            // Items is given an unexecuted query, so the database is read only when the caller
            // enumerates it, and the context must still be alive then.
            return new LanguageSimpleAllItemResponse()
            {
                Items = dbContext.Languages.Where(x => x.IsDeleted == false).Select(x => new LanguageSimpleItemResponse()
                {
                    Id = x.Id,
                    Name = x.Name,
                    Culture = x.Culture,
                    ShortCulture = x.ShortCulture,
                    Created = x.Created,
                    Updated = x.Updated,
                    Description = x.Description
                })
            };
        }

        public async Task<LanguageSimpleItemResponse> GetById(int Id)
        {
            if (!await Exists(Id)) throw new ItemNotExistException("Language", "Id", Convert.ToString(Id));
            // Exists has already excluded deleted and unknown ids, so SingleAsync finds exactly
            // one row.
            var item = await dbContext.Languages.SingleAsync(x => x.Id == Id);
            return new LanguageSimpleItemResponse()
            {
                Id = item.Id,
                Name = item.Name,
                Culture = item.Culture,
                ShortCulture = item.ShortCulture,
                Created = item.Created,
                Updated = item.Updated,
                Description = item.Description
            };
        }

        public async Task Update(LanguageUpdateRequest item)
        {
            if (!await Exists(item.Id)) throw new ItemNotExistException("Language", "Id", Convert.ToString(item.Id));
            var old = await dbContext.Languages.SingleAsync(x => x.Id == item.Id);

            old.Name = item.Name;
            old.Culture = item.Culture;
            old.ShortCulture = item.ShortCulture;
            // Stamped with local time; Created is left untouched.
            old.Updated = DateTime.Now;
            old.Description = item.Description;

            // The row is already tracked from SingleAsync. Update marks the whole entity modified,
            // so every column is written back, not only the changed ones.
            dbContext.Languages.Update(old);
            await dbContext.SaveChangesAsync();
        }
    }
}
