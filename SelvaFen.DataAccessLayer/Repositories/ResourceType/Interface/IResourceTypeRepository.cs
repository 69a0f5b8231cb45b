using SelvaFen.DataAccessLayer.Models.DataTransferObject.Response.Res;

namespace SelvaFen.DataAccessLayer.Repositories.ResourceType.Interface
{
    /// <summary>
    /// Read-only contract with string ids. GetByName returns null when the name is not found, so
    /// callers must check the result before using it.
    /// </summary>
    public interface IResourceTypeRepository
    {
        /// <summary>
        /// Get a Resource Type by its Id
        /// </summary>
        /// <param name="id">Resource type Id</param>
        /// <returns>Resource type details</returns>
        public Task<ResourceTypeItemResponse?> GetById(string id);
        /// <summary>
        /// Get a resource type Id by its name
        /// </summary>
        /// <param name="name">Resource type name</param>
        /// <returns>Resource type details, null if not found</returns>
        public Task<ResourceTypeItemResponse?> GetByName(string name);
        /// <summary>
        /// Tell whether a resource type Id exist or not
        /// </summary>
        /// <param name="id">Resource type Id</param>
        /// <returns>True when exist, otherwise false</returns>
        public Task<bool> Exist(string id);
        /// <summary>
        /// Get all the resource types
        /// </summary>
        /// <returns>List of all resource types</returns>
        public Task<IEnumerable<ResourceTypeItemResponse>> GetAll();
    }
}
