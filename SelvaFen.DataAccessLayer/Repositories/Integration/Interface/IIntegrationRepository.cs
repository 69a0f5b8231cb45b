using SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.Integration;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.Res;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Response.Integration;

namespace SelvaFen.DataAccessLayer.Repositories.Integration.Interface
{
    /// <summary>
    /// Id kinds differ by entity. Releases and changes use int, while download types, downloads,
    /// statuses and publications use Guid. Resource files use string ids, the same ids
    /// IResourceRepository takes. Failure is reported in several ways. GetReleaseByFileId and
    /// AddRelease return -1, and the update methods return null. AddChange, EditChange and
    /// RemoveChange return the release's full change list, which is empty when an exception is
    /// raised, so an empty list does not by itself mean the release has no changes. DeleteRelease
    /// cannot be reverted: it also removes the release's associated files and changes, then returns
    /// the releases that remain. UnassingFileFromRelease takes only the resource id, and
    /// GetReleaseByFileId yields one release id per file. ReleaseExist is overloaded by int id and
    /// by version string. GetReleasesCount returns a uint, and GetReleasesSize returns a ulong sum
    /// of file sizes.
    /// </summary>
    public interface IIntegrationRepository
    {
        #region release
        /// <summary>
        /// Get Release ID by file Id
        /// </summary>
        /// <param name="fileId">File Id</param>
        /// <returns>Version ID, otherwise, -1 when not found</returns>
        public Task<int> GetReleaseByFileId(string fileId);
        /// <summary>
        /// Get latest version
        /// </summary>
        /// <returns>Version details</returns>
        public Task<IntegrationReleaseSimpleItemResponse> GetNewestRelease();
        /// <summary>
        /// Get latest version with changes
        /// </summary>
        /// <returns>Version details with changes</returns>
        public Task<IntegrationReleaseSimpleItemResponse> GetNewestReleaseWithChanges();
        /// <summary>
        /// Get a release item by its id
        /// </summary>
        /// <param name="id">Release ID</param>
        /// <returns>Release item, if not found, nothing is returned</returns>
        public Task<IntegrationReleaseSimpleItemResponse> GetReleaseById(int id);
        /// <summary>
        /// Get a release by its Id
        /// </summary>
        /// <param name="id">Release Id</param>
        /// <returns>Release with changes, empty when not found</returns>
        public Task<IntegrationReleaseSimpleItemResponse> GetReleaseByIdWithChanged(int id);
        /// <summary>
        /// Get all releases detals
        /// </summary>
        /// <returns>All releases</returns>
        public Task<IntegrationReleaseSimpleAllItemsResponse> GetAllReleases();
        /// <summary>
        /// Get all releases with changes
        /// </summary>
        /// <returns>All releases with changes</returns>
        public Task<IntegrationReleaseSimpleAllItemsWithChangesResponse> GetAllReleasesWithChanges();
        /// <summary>
        /// Add a new release to DB
        /// </summary>
        /// <param name="releaseRequest">Release to be added</param>
        /// <returns>Release Id created, otherwise -1</returns>
        public Task<int> AddRelease(AddIntegrationReleaseRequest releaseRequest);
        /// <summary>
        /// Delete a Release
        /// <para>
        /// This will delete all the associated files, all the changes, and all the releases and will be not able to be reverted
        /// </para>
        /// </summary>
        /// <param name="id">Release Id to be deleted</param>
        /// <returns>List of all releases after the deletion</returns>
        public Task<IntegrationReleaseSimpleAllItemsResponse> DeleteRelease(int id);
        /// <summary>
        /// Assign a resource file ID to a given release
        /// </summary>
        /// <param name="ReleaseID">Release to be updated</param>
        /// <param name="ResourceID">Resource file Id to be assigned</param>
        /// <returns>True when updated, otherwise false</returns>
        public Task<bool> AssignFileToRelease(int ReleaseID, string ResourceID);
        /// <summary>
        /// Unassing a file from a Resource file
        /// </summary>
        /// <param name="ResourceID">File to be unassing</param>
        /// <returns>True when updated, otherwise false</returns>
        public Task<bool> UnassingFileFromRelease(string ResourceID);
        /// <summary>
        /// Get the total number of releases stored at DB
        /// </summary>
        /// <returns>Number of releases</returns>
        public Task<uint> GetReleasesCount();
        /// <summary>
        /// Get the size of all the items
        /// </summary>
        /// <returns>Sum of all file sizes</returns>
        public Task<ulong> GetReleasesSize();
        /// <summary>
        /// Tell whether a release Id exist or not
        /// </summary>
        /// <param name="Id">Release Id</param>
        /// <returns>True when exits, otherwise false</returns>
        public Task<bool> ReleaseExist(int Id);
        /// <summary>
        /// Tell wheter a release version exists or not
        /// </summary>
        /// <param name="version">Release version</param>
        /// <returns>True when exists, otherwise false</returns>
        public Task<bool> ReleaseExist(string version);
        #endregion
        #region releasechange
        #region query
        /// <summary>
        /// Tell whether a change Id exist or not
        /// </summary>
        /// <param name="Id">Change Id</param>
        /// <returns>True when exits, otherwise false</returns>
        public Task<bool> ChangeExist(int Id);
        /// <summary>
        /// Get all changes of a given release
        /// </summary>
        /// <param name="releaseId">Release Id</param>
        /// <returns>List of changes, empty when not found</returns>
        public Task<IEnumerable<IntegrationReleaseChangeSimpleItem>> GetChangesByRelease(int releaseId);
        #endregion
        #region operation
        /// <summary>
        /// Add a new change to a release
        /// </summary>
        /// <param name="request">Change item to be added</param>
        /// <returns>All change items for the given release, when an exception is raised, the given release has no items</returns>
        public Task<IEnumerable<IntegrationReleaseChangeSimpleItem>> AddChange(AddIntegrationChangeRequest request);
        /// <summary>
        /// edit an existing change on a release
        /// </summary>
        /// <param name="request">Change item to be edited</param>
        /// <returns>All change items for the given release, when an exception is raised, the given release has no items</returns>
        public Task<IEnumerable<IntegrationReleaseChangeSimpleItem>> EditChange(EditIntegrationChangeRequest request);
        /// <summary>
        /// Remove a change from a release
        /// </summary>
        /// <param name="id">Change ID to be removed</param>
        /// <returns>All change items for the given release, when an exception is raised, the given release has no items</returns>
        public Task<IEnumerable<IntegrationReleaseChangeSimpleItem>> RemoveChange(int id);
        #endregion
        /// <summary>
        /// Update status of a release
        /// </summary>
        /// <param name="request">Release update properties</param>
        /// <returns>Success result, otherwise null</returns>
        public Task<IntegrationReleaseSimpleItemResponse?> UpdateIntegrationReleaseStatus(UpdateReleaseStatusRequest request);
        /// <summary>
        /// Update publication of a release
        /// </summary>
        /// <param name="request">Release update properties</param>
        /// <returns>Success result, otherwise null</returns>
        public Task<IntegrationReleaseSimpleItemResponse?> UpdateIntegrationReleasePublication(UpdateReleasePublicationRequest request);
        #endregion
        #region releasedownload
        /// <summary>
        /// Get the list of all download types
        /// </summary>
        /// <returns>List of all download types</returns>
        public Task<IEnumerable<IntegrationReleaseDownoadTypeSimpleItem>> GetAllDownloadTypes();
        /// <summary>
        /// Get a download type by its name
        /// </summary>
        /// <param name="name">Download type name</param>
        /// <returns>Download type details</returns>
        public Task<IntegrationReleaseDownoadTypeSimpleItem?> GetDownloadTypeByName(string name);
        /// <summary>
        /// Get the Id of a Download type by its name
        /// </summary>
        /// <param name="name">Download type name</param>
        /// <returns>Id of the download type, Gudi.Empty when not found</returns>
        public Task<Guid?> GetDownloadTypeIdByName(string name);
        /// <summary>
        /// Tell wheter a download type name exists or not
        /// </summary>
        /// <param name="name">Download type name</param>
        /// <returns>True when exists, otherwise false</returns>
        public Task<bool> DownloadTypeExist(string name);
        /// <summary>
        /// Tell wheter a download type Id exists or not
        /// </summary>
        /// <param name="id">Download type Id</param>
        /// <returns>True when exists, otherwise false</returns>
        public Task<bool> DownloadTypeExist(Guid id);
        /// <summary>
        /// Tell whether a download Id exist or not
        /// </summary>
        /// <param name="id">Download Id</param>
        /// <returns>True when exits, otherwise false</returns>
        public Task<bool> DownloadExist(Guid id);
        /// <summary>
        /// Update description of an existing item type
        /// </summary>
        /// <param name="id">Item type Id to be updated</param>
        /// <param name="request">Item type new properties</param>
        /// <returns>Succcess result, otherwise null</returns>
        public Task<IntegrationReleaseDownloadSimpleItem?> UpdateIntegrationDescription(Guid id, AddIntegrationDownloadDescriptionRequest request);
        /// <summary>
        /// Update description of an existing item type
        /// </summary>
        /// <param name="request">Item type new properties</param>
        /// <returns>Succcess result, otherwise null</returns>
        public Task<IntegrationReleaseDownloadSimpleItem?> UpdateDownloadDescription(UpdateDownloadDescirptionRequest request);
        /// <summary>
        /// Add a description to an existing release downloadable item
        /// </summary>
        /// <param name="request">Downloadable item properties to be updated</param>
        /// <returns>Success result, otherwise null</returns>
        public Task<IntegrationReleaseDownloadSimpleItem?> AddDownloadItem(AddIntegrationDownloadRequest request);
        /// <summary>
        /// Get all download items
        /// </summary>
        /// <returns>List of all download items</returns>
        public Task<IEnumerable<IntegrationReleaseDownloadSimpleItem>> GetAllDownloads();
        /// <summary>
        /// Get all downloads by its release Id
        /// </summary>
        /// <param name="id">Release Id</param>
        /// <returns>List of all downloads for the given release, empty when not found</returns>
        public Task<IEnumerable<IntegrationReleaseDownloadSimpleItem>> GetDownloadsByRelease(int id);
        #endregion
        #region releasestatus
        /// <summary>
        /// Tell whether a status Id exist or not
        /// </summary>
        /// <param name="id">Status Id</param>
        /// <returns>True when exits, otherwise false</returns>
        public Task<bool> ReleaseStatusExists(Guid id);
        /// <summary>
        /// Get the status of a release type by its Id
        /// </summary>
        /// <param name="id">Status Id</param>
        /// <returns>Release status details, otherwise null</returns>
        public Task<IntegrationReleaseStatusSimpleItemResponse?> GetIntegrationReleaseStatusById(Guid id);
        /// <summary>
        /// Get a list of all releases status
        /// </summary>
        /// <returns>List of all release status</returns>
        public Task<IEnumerable<IntegrationReleaseStatusSimpleItemResponse>> GetAllIntegrationReleasesStatus();
        #endregion
        #region releasepublication
        /// <summary>
        /// Tell whether a publication Id exist or not
        /// </summary>
        /// <param name="id">Publication Id</param>
        /// <returns>True when exits, otherwise false</returns>
        public Task<bool> PublicaStatusExists(Guid id);
        /// <summary>
        /// Get the publication details of a release type by its Id
        /// </summary>
        /// <param name="id">Publication Id</param>
        /// <returns>Release publication details, otherwise null</returns>
        public Task<IntegrationReleasePublicationStatusSimpleItemResponse?> GetIntegrationPublicationStatusById(Guid id);
        /// <summary>
        /// Get a list of all releases publication
        /// </summary>
        /// <returns>List of all release publication</returns>
        public Task<IEnumerable<IntegrationReleasePublicationStatusSimpleItemResponse>> GetIntegrationPublicationsStatus();
        #endregion
    }
}
