/*
 * Declares the async contract for device settings items stored per event run. Items are created
 * under a run id and read all at once, by string id, by token or by run. Newest-only lookups exist
 * for token and run.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.AppLogs;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Response.AppLogs.Device;

namespace SelvaFen.DataAccessLayer.Repositories.AppLogs.Settings.Interface
{
    //Repozytorium dla obsługi ustawień aplikacji dla device
    public interface ISettingsRepository
    {
        Task<SettingCollectionItem> Create(Guid eventRunId, SettingsCollectionRequest request);

        Task<IEnumerable<SettingCollectionItem>> GetAll();

        Task<SettingCollectionItem> GetById(string id);

        Task<IEnumerable<SettingCollectionItem>> GetByToken(string Token);

        /// <summary>
        /// Unlike GetByToken, this returns a single item, the most recent one for the token.
        /// </summary>
        Task<SettingCollectionItem> GetNewestByToken(string Token);

        Task<IEnumerable<SettingCollectionItem>> GetByEventRun(Guid eventRunId);

        Task<SettingCollectionItem> GetNewestByEventRun(Guid eventRunId);
    }
}
