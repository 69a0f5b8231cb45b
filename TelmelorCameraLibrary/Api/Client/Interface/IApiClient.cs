using System.Threading.Tasks;
using TelmelorCameraLibrary.Api.Client.Parser;
using System.Net.Http;
using TelmelorCameraLibrary.Api.Client.Exceptions;
using TelmelorCameraLibrary.Struct.Setting;

namespace TelmelorCameraLibrary.Api.Client.Interface
{
    /// <summary>
    /// Internal contract for HTTP reads. The class constraint on T matches ApiDeserializer.Get,
    /// which has the same constraint, so its result can be returned directly.
    /// </summary>
    internal interface IApiClient
    {
        /// <summary>
        /// Pobiera Dane wg przekazanego endpointa i zwraca obiekt
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="Endpoint"></param>
        /// <returns></returns>
        Task<T> GetAsync<T>(string Endpoint) where T : class;
        /// <summary>
        /// Pobiera Dane wg przekazanego endpointa i zwraca strumień
        /// </summary>
        /// <param name="Endpoint"></param>
        /// <returns></returns>
        Task<System.IO.Stream> GetRawAsync(string Endpoint);

        /// <summary>
        /// Pobiera Dane wg przekazanego endpointa i zwraca obiekt
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="Endpoint"></param>
        /// <param name="RequestUri"></param>
        /// <returns></returns>
        Task<T> GetAsync<T>(string Endpoint, string RequestUri) where T : class;

    }
}
