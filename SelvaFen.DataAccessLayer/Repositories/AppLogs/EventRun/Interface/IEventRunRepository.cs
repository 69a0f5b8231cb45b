using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.AppLogs;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Response.AppLogs.EventRun;

namespace SelvaFen.DataAccessLayer.Repositories.AppLogs.EventRun.Interface
{
    /// <summary>
    /// Event runs can be looked up by Id, by Token, or by the Kid and Rid pair. Token and Kid/Rid
    /// lookups return lists, so one key may match several runs. Each Delete overload also removes
    /// the run's log events.
    /// </summary>
    public interface IEventRunRepository
    {
        /// <summary>
        /// Pobiera wszystkie event runy
        /// </summary>
        /// <returns></returns>
        Task<IEnumerable<EventRunResponseItem>> GetAll();

        /// <summary>
        /// Pobiera dany run po jego Id
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        Task<EventRunResponseItem> GetById(Guid Id);

        /// <summary>
        /// Pobiera dany run po jego Token
        /// </summary>
        /// <param name="Token"></param>
        /// <returns></returns>
        Task<IEnumerable<EventRunResponseItem>> GetByToken(string Token);

        /// <summary>
        /// Pobiera dany run po jego numerach
        /// </summary>
        /// <param name="Kid"></param>
        /// <param name="Rid"></param>
        /// <returns></returns>
        Task<IEnumerable<EventRunResponseItem>> GetByKidRid(int Kid, int Rid);


        /// <summary>
        /// Metoda sprawdza czy dany EvenRun istnieje
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        Task<bool> Exist(Guid Id);

        /// <summary>
        /// Metoda sprawdza czy dany EvenRun istnieje
        /// </summary>
        /// <param name="Token"></param>
        /// <returns></returns>
        Task<bool> Exist(string Token);

        /// <summary>
        /// Metoda sprawdza czy dany EvenRun istnieje
        /// </summary>
        /// <param name="Kid"></param>
        /// <param name="Rid"></param>
        /// <returns></returns>
        Task<bool> Exist(int Kid, int Rid);

        /// <summary>
        /// Metoda tworzy nowy event run
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        Task<EventRunResponseItem> Create(EventRunRequestCreated request);

        /// <summary>
        /// Metoda aktualizuje event run
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        Task<EventRunResponseItem> Update(EventRunRequestUpdate request);

        /// <summary>
        /// Metoda usuwa event run wraz zdarzeniami logów
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        Task<bool> Delete(Guid Id);

        /// <summary>
        /// Metoda usuwa kilka event runów wraz z zdarzeniami logów
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        Task<bool> Delete(IEnumerable<Guid> Ids);

        /// <summary>
        /// Metoda usuwa event runy o danym tokenie wraz z zdarzeniami logów
        /// </summary>
        /// <param name="Token"></param>
        /// <returns></returns>
        Task<bool> Delete(string Token);
    
    
        /// <summary>
        /// Metoda usuwa event runy o danych numerach wraz z zdarzeniami logów
        /// </summary>
        /// <param name="Kid"></param>
        /// <param name="Rid"></param>
        /// <returns></returns>
        Task<bool> Delete(int Kid, int Rid);
    }
}
