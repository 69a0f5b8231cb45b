using SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.Integration;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.Res;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Response.Res;

namespace SelvaFen.DataAccessLayer.Repositories.Resource.Interface
{
    /// <summary>
    /// Update takes a Guid id while every other member takes a string, so callers must convert
    /// between the two. GetById and Update return null on an exception, so a null result does not
    /// tell a missing file from a failure; use Exist to check for presence.
    /// </summary>
    public interface IResourceRepository
    {
        /// <summary>
        /// Add a new resource file to DB
        /// </summary>
        /// <param name="request">Resource file info to be stored</param>
        /// <returns>Resource info stored</returns>
        public Task<ResourceItemResponse?> Add(AddResourceRequest request);
        /// <summary>
        /// Update file name of an existing Id
        /// </summary>
        /// <param name="Id">File Id</param>
        /// <param name="request">New file name</param>
        /// <returns>Resource info stored, null when exception raised</returns>
        public Task<ResourceItemResponse?> Update(Guid Id, UpdateFileNameRequest request);
        /// <summary>
        /// Get a file on DB stored by its Id
        /// </summary>
        /// <param name="id">Id pof the file to be gathered</param>
        /// <returns>Resource info, null when exception raised</returns>
        public Task<ResourceItemResponse?> GetById(string id);
        /// <summary>
        /// Tell whether a file exists on DB
        /// </summary>
        /// <param name="id">Id of the file to be search</param>
        /// <returns>True when the requested Id exists, otherwise false</returns>
        public Task<bool> Exist(string id);
        /// <summary>
        /// Get a list of all files stored on DB
        /// </summary>
        /// <returns>List of all resource files</returns>
        public Task<IEnumerable<ResourceItemResponse>> GetAll();
        /// <summary>
        /// Remove from DB all files stored by its Id
        /// </summary>
        /// <param name="id">Resource file Id to be removed from the datanase</param>
        /// <returns>True when operation was completed, otherwise false</returns>
        public Task<bool> Remove(string id);
    }
}
