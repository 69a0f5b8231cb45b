using SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.I18n.Language;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Response.I18n.Language;

namespace SelvaFen.DataAccessLayer.Repositories.I18n.Language.Interface
{
    /// <summary>
    /// Language ids are ints. Delete and Update return void rather than a Task, so callers get no
    /// completion signal or result and cannot await either one. GetAll is also synchronous, unlike
    /// GetById. Check Exists first when the outcome matters.
    /// </summary>
    public interface ILanguageRepository
    {
        #region Language Element
        /// <summary>
        /// Create a new Language item
        /// </summary>
        /// <param name="item">Language item to be created at DB</param>
        /// <returns>Language item stored</returns>
        public Task<LanguageSimpleItemResponse> Create(LanguageCreateRequest item);
        /// <summary>
        /// Delete a Language item
        /// </summary>
        /// <param name="Id">ID of the item to be deleted</param>
        public void Delete(int Id);
        /// <summary>
        /// Tells whether a language Id exist or not
        /// </summary>
        /// <returns>True when exists, otherwise false</returns>
        public Task<bool> Exists(int Id);
        /// <summary>
        /// Update a Language item on DB
        /// </summary>
        /// <param name="item">Item to be updated on DB</param>
        public Task Update(LanguageUpdateRequest item);
        /// <summary>
        /// Get all Language items
        /// </summary>
        /// <returns>All Language items</returns>
        public LanguageSimpleAllItemResponse GetAll();
        /// <summary>
        /// Get a Language Item by its Id
        /// </summary>
        public Task<LanguageSimpleItemResponse> GetById(int Id);
        #endregion
    }
}
