/*
 * Gathers the per-area repository interfaces behind one IRepository, so callers reach language,
 * integration, log, resource and resource-type data through its read-only properties, and declares
 * a generic CRUD contract.
 */
using SelvaFen.DataAccessLayer.Repositories.I18n.Language.Interface;
using SelvaFen.DataAccessLayer.Repositories.Integration.Interface;
using SelvaFen.DataAccessLayer.Repositories.AppLogs.Interface;
using SelvaFen.DataAccessLayer.Repositories.Resource.Interface;
using SelvaFen.DataAccessLayer.Repositories.ResourceType.Interface;

namespace SelvaFen.DataAccessLayer.Repositories.Interface
{
    /// <summary>
    /// Has no access modifier, so it is internal to this assembly; only Create returns a Task.
    /// </summary>
    interface GenericRepository<T>
    {
        Task<T> Create(T _object);
        void Delete(T _object);
        void Update(T _object);
        IEnumerable<T> GetAll();
        T GetById(int Id);
    }
    public interface IRepository
    {
        public ILanguageRepository Language { get; }
        public IIntegrationRepository Integration { get; }
        public IAppLogsRepository AppLogs { get; }
        public IResourceRepository Resource { get; }
        public IResourceTypeRepository ResourceType { get; }
    }
}
