/*
 * Reads and writes integration releases, their change notes, download records and file links, plus
 * the status, publication and download-type lookup tables, all through one Entity Framework
 * context. Rows are soft-deleted by setting IsDeleted, and most queries and existence checks
 * filter those rows out, so a soft-deleted row behaves as missing. Most mutators first call one of
 * the Exist helpers, then load the row with SingleAsync, save, and return a fresh read through
 * another method of this class, such as GetChangesByRelease, GetAllReleases or
 * GetReleaseByIdWithChanged. Several list methods return queries that have not yet run and only
 * execute when the caller enumerates them, so the context must still be alive at that point.
 */
using SelvaFen.DataAccessLayer.Data;
using SelvaFen.DataAccessLayer.Models.Database.MSSQL.Integration;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.Integration;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Response.Integration;
using SelvaFen.DataAccessLayer.Repositories.Integration.Interface;
using SelvaFen.DataAccessLayer.Repositories.Interface;

using Microsoft.EntityFrameworkCore;

using SelvaFen.DataAccessLayer.Models.Database.MSSQL.Res;
using Common.Exceptions;
using SelvaFen.DataAccessLayer.Models.Database.Common;

namespace SelvaFen.DataAccessLayer.Repositories.Integration
{
    /// <summary>
    /// Implements the integration repository over TelmelorContext. The dbContext used by every
    /// method is not declared in this class and is reached through BaseRepository.
    /// </summary>
    internal class IntegrationRepository : BaseRepository, IIntegrationRepository
    {
        /// <summary>
        /// The context is passed to the base class, and this class keeps no state of its own, so
        /// every method shares that context and its change tracker.
        /// </summary>
        public IntegrationRepository(TelmelorContext dbContext) : base(dbContext) { }

        /// <summary>
        /// Maps a resource id to the id of a release that links to it, and uses -1 as the not-found
        /// value.
        /// </summary>
        public async Task<int> GetReleaseByFileId(string fileId)
        {
            // Guid.Parse throws FormatException for a string that is not a GUID, so a malformed id
            // fails here with an exception instead of returning -1.
            Guid guidFileId = Guid.Parse(fileId);
            // The resource is checked first because the SingleAsync that follows would throw on a
            // missing row. This costs one extra round trip to the database.
            if (await dbContext.Resources.AnyAsync(x => x.Id.Equals(guidFileId)) == false) return -1;

            // Soft-deleted releases are skipped, so a resource linked to no live release also
            // gives -1. With several live linked releases, the first one loaded is returned.
            return (await dbContext.Resources.Include(x => x.IntegrationReleases).SingleAsync(x => x.Id.Equals(guidFileId))).IntegrationReleases.FirstOrDefault(x => x.IsDeleted == false)?.Id ?? -1;
        }

        /// <summary>
        /// Stores a new change note for a release and returns the release's current list of live
        /// changes.
        /// </summary>
        public async Task<IEnumerable<IntegrationReleaseChangeSimpleItem>> AddChange(AddIntegrationChangeRequest request)
        {

            // A new change is always live and gets LanguageID 1. Created and Updated are not set
            // in this method.
            IntegrationReleaseChanges item = new IntegrationReleaseChanges()
            {
                ReleaseID = request.IntegrationID,
                Change = request.Change,
                IsDeleted = false,
                LanguageID = 1
            };
            await dbContext.IntegrationReleaseChanges.AddAsync(item);
            // The save happens before the list is read, so the list returned below already
            // contains the new row.
            await dbContext.SaveChangesAsync();
            // If the release is missing or soft-deleted, GetChangesByRelease returns an empty
            // list, even though the change has already been saved.
            return await GetChangesByRelease(request.IntegrationID);
        }

        /// <summary>
        /// A soft-deleted change counts as absent, so EditChange and RemoveChange refuse it in the
        /// same way as an unknown id.
        /// </summary>
        public async Task<bool> ChangeExist(int Id)
        {
            if (await dbContext.IntegrationReleaseChanges.AnyAsync(x => x.Id == Id && x.IsDeleted == false)) return true;
            return false;
        }

        public async Task<IEnumerable<IntegrationReleaseChangeSimpleItem>> EditChange(EditIntegrationChangeRequest request)
        {
            // A missing change gives an empty list rather than an error, and callers cannot tell
            // this apart from a release that has no changes.
            if (!await ChangeExist(request.Id)) return Enumerable.Empty<IntegrationReleaseChangeSimpleItem>();

            // The existence check above guarantees a live row with this id, so SingleAsync finds
            // exactly one row here.
            IntegrationReleaseChanges item = await dbContext.IntegrationReleaseChanges.SingleAsync(x => x.Id == request.Id);
            item.Change = request.Change;
            // Update marks the whole entity as modified. The blocking SaveChanges is used here,
            // unlike the async save in AddChange.
            dbContext.IntegrationReleaseChanges.Update(item);
            dbContext.SaveChanges();

            // The list is read for request.IntegrationID, which is not compared with the change's
            // own ReleaseID, so the caller decides which release's changes come back.
            return await GetChangesByRelease(request.IntegrationID);
        }

        /// <summary>
        /// Removal is a soft delete: the row stays in the table with IsDeleted set, and ChangeExist
        /// reports it as missing from then on.
        /// </summary>
        public async Task<IEnumerable<IntegrationReleaseChangeSimpleItem>> RemoveChange(int id)
        {
            if (!await ChangeExist(id)) return Enumerable.Empty<IntegrationReleaseChangeSimpleItem>();

            IntegrationReleaseChanges item = await dbContext.IntegrationReleaseChanges.SingleAsync(x => x.Id == id);
            item.IsDeleted = true;
            dbContext.IntegrationReleaseChanges.Update(item);
            dbContext.SaveChanges();

            // The release id is taken from the loaded row, so the caller does not supply it. The
            // returned list no longer contains the removed change.
            return await GetChangesByRelease(item.ReleaseID);
        }

        /// <summary>
        /// Lists live releases with only their id, dates and version.
        /// </summary>
        public async Task<IntegrationReleaseSimpleAllItemsResponse> GetAllReleases()
        {
            IntegrationReleaseSimpleAllItemsResponse response = new IntegrationReleaseSimpleAllItemsResponse();

            // Items receives an unexecuted query, not a list. No await occurs in this method, so
            // the database is queried only when Items is enumerated.
            response.Items = dbContext.IntegrationReleases
                .Where(x => x.IsDeleted == false)
                .Select(x =>
                new IntegrationReleaseSimpleItemResponse
                {
                    Id = x.Id,
                    Created = x.Created,
                    Updated = x.Updated,
                    Version = x.Version
                }
                );

            return response;
        }

        /// <summary>
        /// Uses the same lazy pattern as GetAllReleases, but each live release also carries its
        /// status, publication, live changes and live downloads with their download type.
        /// </summary>
        public async Task<IntegrationReleaseSimpleAllItemsWithChangesResponse> GetAllReleasesWithChanges()
        {
            IntegrationReleaseSimpleAllItemsWithChangesResponse response = new();
            // The nested Where calls inside the projection drop soft-deleted changes and
            // downloads. For example, a release whose only two changes are both deleted reports an
            // empty Changes sequence. Status and Publication are built through constructors that
            // take the entity.
            response.Items =
                dbContext.IntegrationReleases
                .Include(x => x.Downloads)
                .ThenInclude(x => x.Type)
                .Include(x => x.Publication)
                .Include(x => x.Status)
                .Where(x => x.IsDeleted == false)
                .Select(x => new IntegrationReleaseSimpleItemWithChangesResponse
                {
                    Id = x.Id,
                    Created = x.Created,
                    Updated = x.Updated,
                    Version = x.Version,
                    Status = new IntegrationReleaseStatusSimpleItemResponse(x.Status),
                    Publication = new IntegrationReleasePublicationStatusSimpleItemResponse(x.Publication),
                    Changes = x.ReleaseChanges.Where(x => x.IsDeleted == false).Select(y => new IntegrationReleaseChangeSimpleItem()
                    {
                        Id = y.Id,
                        Change = y.Change,
                        Created = y.Created,
                        Updated = y.Updated
                    }),
                    Downloads = x.Downloads.Where(y => y.IsDeleted == false).Select(y => new IntegrationReleaseDownloadSimpleItem()
                    {
                        Id = y.Id,
                        Created = y.Created,
                        Description = y.Description,
                        IPAddress = y.IPAddress != null ? y.IPAddress.ToString() : null,
                        Type = new IntegrationReleaseDownoadTypeSimpleItem()
                        {
                            Id = y.Type.Id,
                            Description = y.Type.Description,
                            Name = y.Type.Name
                        }
                    })
                });

            return response;
        }

        /// <summary>
        /// Lists the live changes of one live release. AddChange, EditChange and RemoveChange use
        /// it to build their return value.
        /// </summary>
        public async Task<IEnumerable<IntegrationReleaseChangeSimpleItem>> GetChangesByRelease(int releaseId)
        {
            // When the release is missing or soft-deleted, the result is empty, so changes that
            // belong to a deleted release are never returned here even if they are live
            // themselves.
            if (await ReleaseExist(releaseId) == false) return Enumerable.Empty<IntegrationReleaseChangeSimpleItem>();


            // The query is returned without running. Filtering and projection happen in the
            // database when the caller enumerates it.
            return dbContext.IntegrationReleaseChanges
                .Where(x => x.ReleaseID == releaseId && x.IsDeleted == false)
                .Select(x => new IntegrationReleaseChangeSimpleItem
                {
                    Change = x.Change,
                    Created = x.Created,
                    Id = x.Id,
                    Updated = x.Updated
                });
        }

        /// <summary>
        /// Returns the live published release with the latest Created value, together with its file
        /// and file type.
        /// </summary>
        public async Task<IntegrationReleaseSimpleItemResponse> GetNewestRelease()
        {

            // Only releases whose Publication exists and has Status equal to
            // PublicationStatus.Published qualify. FirstAsync throws InvalidOperationException
            // when none qualifies, so callers get an exception, not null.
            return await dbContext.IntegrationReleases.
                Include(x => x.File)
                .ThenInclude(x => x.Type)
                .Where(x => x.IsDeleted == false)
                .Where(x => x.Publication != null)
                .Where(x => x.Publication.Status == PublicationStatus.Published)
                .OrderByDescending(x => x.Created)
                .Select(x => new IntegrationReleaseSimpleItemResponse
                {
                    Id = x.Id,
                    Created = x.Created,
                    Updated = x.Updated,
                    Version = x.Version,
                    File = new Models.DataTransferObject.Response.Res.ResourceItemResponse
                    {
                        AbsolutePath = x.File.AbsolutePath,
                        Description = x.File.Description,
                        Id = x.File.Id,
                        Name = x.File.Name,
                        Checksum = x.File.Checksum,
                        RelativePath = x.File.RelativePath,
                        Size = x.File.Size,
                        Type = new Models.DataTransferObject.Response.Res.ResourceTypeItemResponse
                        {
                            Name = x.File.Type.Name,
                            Id = x.File.Type.Id,
                            Description = x.File.Type.Description
                        }
                    }
                }).FirstAsync();
        }

        /// <summary>
        /// Selects the release in the same way as GetNewestRelease, but projects it into the
        /// with-changes type and adds its live changes. Status and Publication are not filled, and
        /// the result is typed as the base response.
        /// </summary>
        public async Task<IntegrationReleaseSimpleItemResponse> GetNewestReleaseWithChanges()
        {
            return await dbContext.IntegrationReleases
                .Include(x => x.ReleaseChanges)
                .Include(x => x.File)
                .ThenInclude(x => x.Type)
                .Where(x => x.IsDeleted == false)
                .Where(x => x.Publication != null)
                .Where(x => x.Publication.Status == PublicationStatus.Published)
                .OrderByDescending(x => x.Created)
                .Select(x => new IntegrationReleaseSimpleItemWithChangesResponse
                {
                    Id = x.Id,
                    Created = x.Created,
                    Updated = x.Updated,
                    Version = x.Version,
                    Changes = x.ReleaseChanges.Where(x => x.IsDeleted == false).Select(y => new IntegrationReleaseChangeSimpleItem()
                    {
                        Id = y.Id,
                        Change = y.Change,
                        Created = y.Created,
                        Updated = y.Updated
                    }),
                    File = new Models.DataTransferObject.Response.Res.ResourceItemResponse
                    {
                        AbsolutePath = x.File.AbsolutePath,
                        Description = x.File.Description,
                        Id = x.File.Id,
                        Name = x.File.Name,
                        Checksum = x.File.Checksum,
                        RelativePath = x.File.RelativePath,
                        Size = x.File.Size,
                        Type = new Models.DataTransferObject.Response.Res.ResourceTypeItemResponse
                        {
                            Name = x.File.Type.Name,
                            Id = x.File.Type.Id,
                            Description = x.File.Type.Description
                        }
                    }
                }).FirstAsync();
        }

        /// <summary>
        /// Maps one live release with its file, status, publication and live downloads. Change
        /// notes are not loaded by this method.
        /// </summary>
        public async Task<IntegrationReleaseSimpleItemResponse> GetReleaseById(int Id)
        {

            // A missing or soft-deleted release raises ItemNotExistException carrying the entity
            // name, the key name and the id as text. The update methods further down return an
            // empty response instead.
            if (await ReleaseExist(Id) == false) throw new ItemNotExistException("IntegrationRelease", "Id", Convert.ToString(Id));


            // The entity and its navigations are loaded and then mapped in memory, rather than
            // projected in SQL as GetNewestRelease does. That is why the mapping below can use
            // null-conditional access.
            IntegrationRelease item = await dbContext.IntegrationReleases
                .Include(x => x.File)
                .Include(x => x.Status)
                .Include(x => x.Publication)
                .Include(x => x.Downloads)
                .ThenInclude(x => x.Type)
                .SingleAsync(x => x.Id == Id);

            // A release without a file still gets a non-null File object whose fields are all
            // null. Unset Status and Publication behave the same way. Downloads are filtered and
            // mapped in memory from the loaded collection.
            return new IntegrationReleaseSimpleItemResponse
            {
                Id = item.Id,
                Created = item.Created,
                Updated = item.Updated,
                Version = item.Version,
                File = new Models.DataTransferObject.Response.Res.ResourceItemResponse
                {
                    AbsolutePath = item.File?.AbsolutePath,
                    Description = item.File?.Description,
                    Id = item.File?.Id,
                    Name = item.File?.Name,
                    Checksum = item.File?.Checksum,
                    RelativePath = item.File?.RelativePath,
                    Size = item.File?.Size,
                    Type = new Models.DataTransferObject.Response.Res.ResourceTypeItemResponse
                    {
                        Name = item.File?.Type?.Name,
                        Id = item.File?.Type?.Id,
                        Description = item.File?.Type?.Description
                    }
                },
                Status = new IntegrationReleaseStatusSimpleItemResponse
                {
                    Id = item.Status?.Id,
                    Description = item.Status?.Description,
                    Name = item.Status?.Name
                },
                Publication = new IntegrationReleasePublicationStatusSimpleItemResponse
                {
                    Id = item.Publication?.Id,
                    Name = item.Publication?.Name,
                    Description = item.Publication?.Description
                },
                Downloads = item.Downloads.Where(downloadItem => downloadItem.IsDeleted == false).Select(downloadItem => new IntegrationReleaseDownloadSimpleItem
                {
                    Id = downloadItem.Id,
                    Created = downloadItem.Created,
                    IPAddress = downloadItem.IPAddress?.ToString(),
                    Description = downloadItem.Description,
                    Type = new IntegrationReleaseDownoadTypeSimpleItem()
                    {
                        Id = downloadItem.Type.Id,
                        Description = downloadItem.Type.Description,
                        Name = downloadItem.Type.Name
                    }
                })
            };
        }

        /// <summary>
        /// Does the same as GetReleaseById and also adds the live changes. The status and
        /// publication updates call it to return the refreshed release.
        /// </summary>
        public async Task<IntegrationReleaseSimpleItemResponse> GetReleaseByIdWithChanged(int Id)
        {
            if (!await ReleaseExist(Id)) throw new ItemNotExistException("IntegrationRelease", "Id", Convert.ToString(Id));

            // ReleaseChanges is included so that the in-memory filter below can see every change
            // row of the release and keep the live ones.
            IntegrationRelease item = await dbContext.IntegrationReleases
                .Include(x => x.ReleaseChanges)
                .Include(x => x.File)
                .Include(x => x.Status)
                .Include(x => x.Publication)
                .Include(x => x.Downloads)
                 .ThenInclude(x => x.Type)
                .SingleAsync(x => x.Id == Id);


            // The object is built as the with-changes subtype but returned as the base type, so
            // Changes is reachable only through the runtime type.
            return new IntegrationReleaseSimpleItemWithChangesResponse
            {
                Id = item.Id,
                Created = item.Created,
                Updated = item.Updated,
                Version = item.Version,
                Changes = item.ReleaseChanges.Where(x => x.IsDeleted == false).Select(y => new IntegrationReleaseChangeSimpleItem()
                {
                    Id = y.Id,
                    Change = y.Change,
                    Created = y.Created,
                    Updated = y.Updated
                }),
                File = new Models.DataTransferObject.Response.Res.ResourceItemResponse
                {
                    AbsolutePath = item.File?.AbsolutePath,
                    Description = item.File?.Description,
                    Id = item.File?.Id,
                    Name = item.File?.Name,
                    Checksum = item.File?.Checksum,
                    RelativePath = item.File?.RelativePath,
                    Size = item.File?.Size,
                    Type = new Models.DataTransferObject.Response.Res.ResourceTypeItemResponse
                    {
                        Name = item.File?.Type?.Name,
                        Id = item.File?.Type?.Id,
                        Description = item.File?.Type?.Description
                    }
                },
                Status = new IntegrationReleaseStatusSimpleItemResponse
                {
                    Id = item.Status?.Id,
                    Description = item.Status?.Description,
                    Name = item.Status?.Name
                },
                Publication = new IntegrationReleasePublicationStatusSimpleItemResponse
                {
                    Id = item.Publication?.Id,
                    Name = item.Publication?.Name,
                    Description = item.Publication?.Description
                },
                Downloads = item.Downloads.Where(downloadItem => downloadItem.IsDeleted == false).Select(downloadItem => new IntegrationReleaseDownloadSimpleItem
                {
                    Id = downloadItem.Id,
                    Created = downloadItem.Created,
                    IPAddress = downloadItem.IPAddress?.ToString(),
                    Description = downloadItem.Description,
                    Type = new IntegrationReleaseDownoadTypeSimpleItem()
                    {
                        Id = downloadItem.Type.Id,
                        Description = downloadItem.Type.Description,
                        Name = downloadItem.Type.Name
                    }
                })
            };
        }

        /// <summary>
        /// This is the shared guard for most release operations. A soft-deleted release counts as
        /// absent.
        /// </summary>
        public async Task<bool> ReleaseExist(int Id)
        {
            if (await dbContext.IntegrationReleases.AnyAsync(x => x.Id == Id && x.IsDeleted == false)) return true;
            return false;
        }

        /// <summary>
        /// Matches by exact version among live releases only, so the version of a deleted release
        /// does not count as existing.
        /// </summary>
        public async Task<bool> ReleaseExist(string version)
        {
            if (await dbContext.IntegrationReleases.AnyAsync(x => x.Version.Equals(version) && x.IsDeleted == false)) return true;
            return false;
        }

        /// <summary>
        /// Creates a release with only a version and no file, and returns its new id. Nothing in
        /// this method checks whether the version already exists.
        /// </summary>
        public async Task<int> AddRelease(AddIntegrationReleaseRequest releaseRequest)
        {
            // StatusId and PublicationID are not set here. The file link is added later through
            // AssignFileToRelease.
            IntegrationRelease item = new IntegrationRelease
            {
                Version = releaseRequest.Version,
                IsDeleted = false,
                FileID = null,
                File = null
            };

            await dbContext.IntegrationReleases.AddAsync(item);
            await dbContext.SaveChangesAsync();

            // Id is read only after the save, so it holds the key the save assigned to the new
            // row.
            return item.Id;
        }

        /// <summary>
        /// Soft-deletes a release and returns the remaining live releases.
        /// </summary>
        public async Task<IntegrationReleaseSimpleAllItemsResponse> DeleteRelease(int id)
        {
            // A missing or already deleted release gets an empty response object, and no list
            // query is made.
            if (!await ReleaseExist(id)) return new IntegrationReleaseSimpleAllItemsResponse();

            IntegrationRelease item = await dbContext.IntegrationReleases.SingleAsync(x => x.Id == id);
            // The prefix is "d", then the three millisecond digits of the local clock, then a
            // dash: five characters placed before the version.
            string deletedVersion = "d" + DateTime.Now.ToString("fff") + "-" + item.Version;
            
            // The new name is kept only when it is shorter than 11 characters, which means only
            // versions of at most 5 characters are renamed. For example, "1.2.3" at 42 ms becomes
            // "d042-1.2.3" (10 characters), while "1.10.0" would give 11 characters and keeps its
            // old value.
            if(deletedVersion.Length < 11)
            {
                item.Version = deletedVersion;
            }

            // The release is flagged as deleted whether or not its version was renamed.
            item.IsDeleted = true;

            dbContext.Update(item);
            await dbContext.SaveChangesAsync();

            // The list is read after the save, so it no longer contains the deleted release.
            return await GetAllReleases();
        }

        /// <summary>
        /// Links a resource to a live release and returns false when the release is missing or
        /// deleted.
        /// </summary>
        public async Task<bool> AssignFileToRelease(int ReleaseID, string ResourceID)
        {
            if (!await ReleaseExist(ReleaseID)) return false;

            IntegrationRelease item = await dbContext.IntegrationReleases.SingleAsync(x => x.Id == ReleaseID);
            // Guid.Parse throws for a malformed id. This method does not check whether the
            // resource exists.
            item.FileID = Guid.Parse(ResourceID);
            dbContext.IntegrationReleases.Update(item);
            await dbContext.SaveChangesAsync();

            return true;
        }

        /// <summary>
        /// Clears the file link on every release that points at the resource. There is no IsDeleted
        /// filter, so soft-deleted releases are unlinked too.
        /// </summary>
        public async Task<bool> UnassingFileFromRelease(string ResourceID)
        {
            IQueryable<IntegrationRelease> res = dbContext.IntegrationReleases.Where(x => x.FileID == Guid.Parse(ResourceID));
            // The releases are loaded (or taken from the tracker) and changed in place.
            foreach (IntegrationRelease item in await res.ToListAsync())
            {
                // The foreign key and the navigation are both cleared so that the tracked entity
                // stays consistent with itself when it is saved.
                item.FileID = null;
                item.File = null;
            }

            await dbContext.SaveChangesAsync();

            // Returns true even when no release referenced the resource.
            return true;
        }

        /// <summary>
        /// Counts live releases. Count runs synchronously, and because an int count is never
        /// negative, the conversion to uint cannot fail.
        /// </summary>
        public async Task<uint> GetReleasesCount()
        {
            return Convert.ToUInt32(dbContext.IntegrationReleases.Where(x => x.IsDeleted == false).Count());
        }

        /// <summary>
        /// Sums the file sizes of live releases that have a file attached.
        /// </summary>
        public async Task<ulong> GetReleasesSize()
        {

            // The nullable accumulator starts at 0 and never becomes null, because each step adds
            // x ?? 0.
            ulong? computedFilesSize = 0;
            // ForEachAsync streams the sizes from the query one by one, and the sum is computed in
            // memory rather than in SQL.
            await dbContext.IntegrationReleases
                .Include(x => x.File)
                .Where(x => x.IsDeleted == false)
                .Where(x => x.File != null)
                .Select(x => x.File.Size)
                .ForEachAsync(x => {
                    // A file with no recorded size adds nothing; the others still count, so sizes
                    // 100, none and 250 give 350.
                    computedFilesSize = computedFilesSize + (x ?? 0);
                });

            // With no qualifying release, the loop never runs and the result is 0.
            return Convert.ToUInt64(computedFilesSize);
        }


        /// <summary>
        /// Lists live download types as a query that has not yet run.
        /// </summary>
        public async Task<IEnumerable<IntegrationReleaseDownoadTypeSimpleItem>> GetAllDownloadTypes()
        {
            return dbContext.IntegrationReleaseDownloadTypes.Where(x => x.IsDeleted == false)
                .Select(x => new IntegrationReleaseDownoadTypeSimpleItem
                {
                    Description = x.Description,
                    Id = x.Id,
                    Name = x.Name
                });
        }

        /// <summary>
        /// Returns null for an unknown or deleted name instead of throwing.
        /// </summary>
        public async Task<IntegrationReleaseDownoadTypeSimpleItem?> GetDownloadTypeByName(string name)
        {
            if (!await DownloadTypeExist(name)) return null;

            // The name check above ensures at least one live row exists. SingleAsync still throws
            // if two live types share the same name.
            IntegrationReleaseDownloadType item = await dbContext.IntegrationReleaseDownloadTypes.SingleAsync(x => x.Name.Equals(name)
            && x.IsDeleted == false
            );

            return new IntegrationReleaseDownoadTypeSimpleItem()
            {
                Id = item.Id,
                Name = item.Name,
                Description = item.Description
            };
        }

        /// <summary>
        /// Uses the same two-step lookup as GetDownloadTypeByName but returns only the id, with
        /// null for an unknown name.
        /// </summary>
        public async Task<Guid?> GetDownloadTypeIdByName(string name)
        {
            if (!await DownloadTypeExist(name)) return null;

            return (await dbContext.IntegrationReleaseDownloadTypes
                .SingleAsync(x => x.Name.Equals(name) && x.IsDeleted == false))
                .Id;
        }

        /// <summary>
        /// Looks up by name among live download types only.
        /// </summary>
        public async Task<bool> DownloadTypeExist(string name)
        {
            if (await dbContext.IntegrationReleaseDownloadTypes.AnyAsync(x => x.Name.Equals(name) && x.IsDeleted == false)) return true;

            return false;
        }

        /// <summary>
        /// Looks up by id among live download types only. AddDownloadItem uses it to validate the
        /// requested type.
        /// </summary>
        public async Task<bool> DownloadTypeExist(Guid id)
        {
            if (await dbContext.IntegrationReleaseDownloadTypes.AnyAsync(x => x.Id.Equals(id) && x.IsDeleted == false)) return true;

            return false;

        }

        /// <summary>
        /// Lists all live downloads, including those whose release has been soft-deleted.
        /// </summary>
        public async Task<IEnumerable<IntegrationReleaseDownloadSimpleItem>> GetAllDownloads()
        {
            return dbContext.IntegrationReleaseDownloads
                .Include(x => x.Type)
                .Where(x => x.IsDeleted == false)
                .Select(x => new IntegrationReleaseDownloadSimpleItem
                {
                    Created = x.Created,
                    Id = x.Id,
                    IPAddress = x.IPAddress != null ? x.IPAddress.ToString() : null,
                    Description = x.Description,
                    Type = new IntegrationReleaseDownoadTypeSimpleItem()
                    {
                        Id = x.Type.Id,
                        Description = x.Type.Description,
                        Name = x.Type.Name
                    }
                });
        }

        /// <summary>
        /// The release is not checked here, so an unknown id gives an empty sequence, and a
        /// soft-deleted release still lists its live downloads.
        /// </summary>
        public async Task<IEnumerable<IntegrationReleaseDownloadSimpleItem>> GetDownloadsByRelease(int id)
        {

            return dbContext.IntegrationReleaseDownloads
                .Include(x => x.Type)
                .Where(x => x.IntegrationReleaseId == id)
                .Where(x => x.IsDeleted == false)
                .Select(x => new IntegrationReleaseDownloadSimpleItem
                {
                    Created = x.Created,
                    Id = x.Id,
                    IPAddress = x.IPAddress != null ? x.IPAddress.ToString() : null,
                    Description = x.Description,
                    Type = new IntegrationReleaseDownoadTypeSimpleItem()
                    {
                        Id = x.Type.Id,
                        Description = x.Type.Description,
                        Name = x.Type.Name
                    }
                });
        }

        /// <summary>
        /// A soft-deleted download counts as absent, so its description cannot be updated.
        /// </summary>
        public async Task<bool> DownloadExist(Guid id)
        {
            if (await dbContext.IntegrationReleaseDownloads.AnyAsync(x => x.Id.Equals(id) && x.IsDeleted == false)) return true;
            return false;
        }

        /// <summary>
        /// This method is a wrapper over UpdateDownloadDescription. Its existence check repeats the
        /// one made there, and a missing download gives an empty item in either case.
        /// </summary>
        public async Task<IntegrationReleaseDownloadSimpleItem> UpdateIntegrationDescription(Guid id, AddIntegrationDownloadDescriptionRequest request)
        {
            if (await DownloadExist(id) == false) return new IntegrationReleaseDownloadSimpleItem();

            // The request is rebuilt with the id from the route argument, so any id carried inside
            // the incoming request is not used.
            return await UpdateDownloadDescription(new UpdateDownloadDescirptionRequest() { Id = id, Description = request.Description });
        }

        /// <summary>
        /// Records a download of a release and returns it with its download type.
        /// </summary>
        public async Task<IntegrationReleaseDownloadSimpleItem> AddDownloadItem(AddIntegrationDownloadRequest request)
        {
            // Returns null when the type or the release is missing, unlike
            // UpdateDownloadDescription, which returns an empty item.
            if (!await DownloadTypeExist(request.DownloadTypeId)) return null;
            if (!await ReleaseExist(request.IntegrationReleaseId)) return null;

            // The description starts as an empty string. AccessToken is stored but is not included
            // in the response built below.
            IntegrationReleaseDownload item = new IntegrationReleaseDownload
            {
                IntegrationReleaseId = request.IntegrationReleaseId,
                AccessToken = request.AccessToken,
                IPAddress = request.IPAddress,
                TypeId = request.DownloadTypeId,
                IsDeleted = false,
                Description = string.Empty
            };

            await dbContext.IntegrationReleaseDownloads.AddAsync(item);
            await dbContext.SaveChangesAsync();

            // The entity was created with only TypeId set, so the Type reference is loaded
            // explicitly after the save to fill the type fields of the response.
            await dbContext.Entry(item).Reference(x => x.Type).LoadAsync();

            // Description is not copied into this response, and Created carries whatever value the
            // entity holds after the save.
            return new IntegrationReleaseDownloadSimpleItem()
            {
                Created = item.Created,
                Id = item.Id,
                IPAddress = item.IPAddress?.ToString(),
                Type = new IntegrationReleaseDownoadTypeSimpleItem()
                {
                    Description = item.Type.Description,
                    Id = item.Type.Id,
                    Name = item.Type.Name
                }
            };
        }

        /// <summary>
        /// Replaces the description of a live download and returns the updated download with its
        /// type.
        /// </summary>
        public async Task<IntegrationReleaseDownloadSimpleItem> UpdateDownloadDescription(UpdateDownloadDescirptionRequest request)
        {
            if (!await DownloadExist(request.Id)) return new IntegrationReleaseDownloadSimpleItem();

            // The row is loaded by id only, because the live check has already been done above.
            IntegrationReleaseDownload item = await dbContext.IntegrationReleaseDownloads.SingleAsync(x => x.Id.Equals(request.Id));

            item.Description = request.Description;

            dbContext.IntegrationReleaseDownloads.Update(item);
            await dbContext.SaveChangesAsync();
            // Type is loaded after the save because the response reads its fields, and the
            // download was fetched without Include.
            await dbContext.Entry(item).Reference(x => x.Type).LoadAsync();

            return new IntegrationReleaseDownloadSimpleItem()
            {
                Id = item.Id,
                IPAddress = item.IPAddress?.ToString(),
                Created = item.Created,
                Description = item.Description,
                Type = new IntegrationReleaseDownoadTypeSimpleItem()
                {
                    Id = item.Type.Id,
                    Description = item.Type.Description,
                    Name = item.Type.Name
                }
            };
        }

        /// <summary>
        /// Checks for a live status row with this id. UpdateIntegrationReleaseStatus uses it as a
        /// guard.
        /// </summary>
        public async Task<bool> ReleaseStatusExists(Guid id)
        {
            return await dbContext.IntegrationReleaseStatuses.AnyAsync(x => x.Id.Equals(id) && x.IsDeleted == false);
        }

        /// <summary>
        /// A missing or deleted status gives a response whose fields are all unset, not null or an
        /// exception.
        /// </summary>
        public async Task<IntegrationReleaseStatusSimpleItemResponse> GetIntegrationReleaseStatusById(Guid id)
        {
            if (!await ReleaseStatusExists(id)) return new IntegrationReleaseStatusSimpleItemResponse();

            IntegrationReleaseStatus item = await dbContext.IntegrationReleaseStatuses.SingleAsync(x => x.Id.Equals(id));

            return new IntegrationReleaseStatusSimpleItemResponse()
            {
                Id = item.Id,
                Description = item.Description,
                Name = item.Name
            };
        }

        /// <summary>
        /// Lists live release statuses as a query that has not yet run.
        /// </summary>
        public async Task<IEnumerable<IntegrationReleaseStatusSimpleItemResponse>> GetAllIntegrationReleasesStatus()
        {
            return dbContext.IntegrationReleaseStatuses.Where(x => x.IsDeleted == false).Select(item => new IntegrationReleaseStatusSimpleItemResponse()
            {
                Id = item.Id,
                Description = item.Description,
                Name = item.Name
            });
        }


        /// <summary>
        /// Checks for a live publication status with this id. UpdateIntegrationReleasePublication
        /// uses it as a guard.
        /// </summary>
        public async Task<bool> PublicaStatusExists(Guid id)
        {
            return await dbContext.IntegrationReleasePublicationStatuses.AnyAsync(x => x.Id.Equals(id) && x.IsDeleted == false);
        }

        /// <summary>
        /// A missing or deleted publication status gives an empty response, in the same way as
        /// GetIntegrationReleaseStatusById.
        /// </summary>
        public async Task<IntegrationReleasePublicationStatusSimpleItemResponse> GetIntegrationPublicationStatusById(Guid id)
        {
            if (!await PublicaStatusExists(id)) return new IntegrationReleasePublicationStatusSimpleItemResponse();

            IntegrationReleasePublicationStatus item = await dbContext.IntegrationReleasePublicationStatuses.SingleAsync(x => x.Id.Equals(id));

            return new IntegrationReleasePublicationStatusSimpleItemResponse()
            {
                Id = item.Id,
                Description = item.Description,
                Name = item.Name
            };
        }

        /// <summary>
        /// Lists live publication statuses lazily; enumerating the result runs the query.
        /// </summary>
        public async Task<IEnumerable<IntegrationReleasePublicationStatusSimpleItemResponse>> GetIntegrationPublicationsStatus()
        {
            return dbContext.IntegrationReleasePublicationStatuses.Where(x => x.IsDeleted == false).Select(item => new IntegrationReleasePublicationStatusSimpleItemResponse()
            {
                Id = item.Id,
                Description = item.Description,
                Name = item.Name
            });
        }

        /// <summary>
        /// Sets the status of a live release and returns the refreshed release with its changes.
        /// </summary>
        public async Task<IntegrationReleaseSimpleItemResponse> UpdateIntegrationReleaseStatus(UpdateReleaseStatusRequest request)
        {
            // Both the release and the status must be live. If either check fails, the result is
            // an empty response and nothing is written.
            if (!await ReleaseExist(request.ReleaseID)) return new IntegrationReleaseSimpleItemResponse();
            if (!await ReleaseStatusExists(request.StatusID)) return new IntegrationReleaseSimpleItemResponse();

            IntegrationRelease item = await dbContext.IntegrationReleases.SingleAsync(x => x.Id == request.ReleaseID);

            // Only the foreign key is set. The Status navigation is read again by the reload
            // below.
            item.StatusId = request.StatusID;

            dbContext.IntegrationReleases.Update(item);
            await dbContext.SaveChangesAsync();

            // GetReleaseByIdWithChanged checks existence again and reloads the release with its
            // includes, so the response shows the new status.
            return await GetReleaseByIdWithChanged(request.ReleaseID);

        }

        /// <summary>
        /// Sets the publication of a live release. Assigning a publication whose Status is
        /// Published makes the release eligible for GetNewestRelease.
        /// </summary>
        public async Task<IntegrationReleaseSimpleItemResponse> UpdateIntegrationReleasePublication(UpdateReleasePublicationRequest request)
        {
            if (!await ReleaseExist(request.ReleaseID)) return new IntegrationReleaseSimpleItemResponse();
            // A missing release or an unknown publication status gives an empty response, and no
            // change is saved.
            if (!await PublicaStatusExists(request.PublicationID)) return new IntegrationReleaseSimpleItemResponse();

            IntegrationRelease item = await dbContext.IntegrationReleases.SingleAsync(x => x.Id == request.ReleaseID);

            // Only PublicationID is written. The Publication navigation is filled by the reload
            // that follows the save.
            item.PublicationID = request.PublicationID;

            dbContext.IntegrationReleases.Update(item);
            await dbContext.SaveChangesAsync();

            // The result is the refreshed release with its live changes, downloads and the new
            // publication.
            return await GetReleaseByIdWithChanged(request.ReleaseID);
        }
    }
}
