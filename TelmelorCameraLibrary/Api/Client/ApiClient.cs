/*
 * Sends authenticated GET requests to a camera's HTTP API through one HttpClient, built in the
 * constructor, whose base address and Basic authorization header come from the library and camera
 * settings. Every request method maps the status code the same way: 200 yields the body, either as
 * a raw stream or as JSON deserialized through ApiParser; 422 throws ApiClientException; any other
 * status throws a plain Exception carrying the body text. Transport failures that surface as
 * HttpRequestException are logged and turned into a null result instead, so callers must handle
 * both a null result and thrown errors.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using TelmelorCameraLibrary.Api.Client.Parser;
using TelmelorCameraLibrary.Api.Client.Interface;
using TelmelorCameraLibrary.Api.Client.Exceptions;
using TelmelorCameraLibrary.Struct.Setting;
using TelmelorCameraLibrary.Struct.Camera;
using System.Net.Http;
using System.Net;
using System.Net.Http.Headers;
using NLog;

namespace TelmelorCameraLibrary.Api.Client
{
    /// <summary>
    /// The HttpClient and its default headers are fixed at construction, so later edits to the
    /// settings objects do not reach requests made by this instance.
    /// </summary>
    internal class ApiClient : IApiClient
    {
        /// <summary>
        /// Parser przychodzących danych
        /// </summary>
        private ApiParser Parser = null;
        /// <summary>
        /// Klient http
        /// </summary>
        private HttpClient Client = null;

        /// <summary>
        /// Ustawienia aplikacji
        /// </summary>
        private readonly LibSetting Setting = null;
        /// <summary>
        /// Ustawienia kamery
        /// </summary>
        private readonly CameraSetting CameraSetting = null;

        /// <summary>
        /// Optional; every use is null-guarded, so passing no logger only silences logging.
        /// </summary>
        NLog.Logger logger = null;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="Setting"></param>
        /// <param name="CameraSetting"></param>
        /// <param name="Logger"></param>
        public ApiClient(LibSetting Setting, CameraSetting CameraSetting, NLog.Logger Logger = null)
        {
            logger = Logger;
            if (logger != null) logger.Info("Tworzę ApiClient");
            this.Setting = Setting;
            this.CameraSetting = CameraSetting;
            Parser = new ApiParser();
            // Both settings must be assigned first, because ParametrizeClient reads them to build
            // the base address and the credentials.
            ParametrizeClient();
        }

        /// <summary>
        /// Zwraca ciąg uwierzytelnienia wg danych do autoryzacji
        /// </summary>
        /// <returns></returns>
        private string GetAuthString()
        {
            // Builds "username:password" and Base64-encodes its UTF-8 bytes for the Basic scheme;
            // for example, username "a" and password "b" give "a:b" and then "YTpi".
            StringBuilder sb = new StringBuilder();
            sb.Append(CameraSetting.Username);
            sb.Append(":");
            sb.Append(CameraSetting.Password);
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(sb.ToString()));
        }

        /// <summary>
        /// Zwraca stworzony adres BaseAdress
        /// </summary>
        /// <returns></returns>
        private Uri GetBaseAddress()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(Setting.Api.Schema);
            sb.Append("://");
            sb.Append(CameraSetting.AdressIP);
            sb.Append(":");
            sb.Append(CameraSetting.AdressPort);
            sb.Append(Setting.Api.Base);
            System.Diagnostics.Debug.WriteLine("Adres: {0}", sb.ToString());
            // The Uri constructor throws UriFormatException when the joined text is not a valid
            // absolute URI, which aborts the ApiClient constructor.
            return new Uri(sb.ToString());
        }

        /// <summary>
        /// Zwraca nagłówek Autoryzacji
        /// </summary>
        /// <returns></returns>
        private AuthenticationHeaderValue GetAuthHeader()
        {
            return new AuthenticationHeaderValue("Basic", GetAuthString());
        }

        /// <summary>
        /// Parametryzuj klienta
        /// </summary>
        private void ParametrizeClient()
        {
            var handler = new HttpClientHandler
            {
                ServerCertificateCustomValidationCallback = (message, cert, chain, sslPolicyErrors) =>
                {
                    return true;
                }
            };

            // HttpClient takes ownership of the handler, and the default Authorization header set
            // next is sent with every request from this client.
            Client = new HttpClient(handler);
            Client.DefaultRequestHeaders.Authorization = GetAuthHeader();
            // Endpoints passed to the Get methods are relative and resolve against this address by
            // standard URI rules.
            Client.BaseAddress = GetBaseAddress();
        }
        
        /// <summary>
        /// Get z typem zwracanym T
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="Endpoint"></param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public async Task<T> GetAsync<T>(string Endpoint) where T : class
        {
            try
            {
                HttpResponseMessage result = await Client.GetAsync(Endpoint);

                // Only 200 counts as success; other 2xx codes such as 204 fall to the default
                // branch and throw.
                switch (result.StatusCode)
                {
                    case HttpStatusCode.OK:
                        // The deserializer disposes the stream when done; its JSON exceptions
                        // propagate, since only HttpRequestException is caught here.
                        return Parser.Deserializer.Get<T>(await result.Content.ReadAsStreamAsync());
                    case HttpStatusCode.UnprocessableEntity:
                        var res = await result.Content.ReadAsStreamAsync();
                        System.Diagnostics.Debug.WriteLine(res);
                        // The 422 branch throws ApiClientException with no message, so the body
                        // text does not reach the caller.
                        throw new ApiClientException();
                    default:
                        // The message is the response body text, which may be empty.
                        throw new Exception(await result.Content.ReadAsStringAsync());
                }

            }
            catch (HttpRequestException httpExp)
            {
                // When an inner exception exists, the same outer exception is logged a second
                // time; execution then falls through to return null.
                logger?.Error(httpExp, "Błąd podczas odpytywania api");
                if (httpExp.InnerException != null)
                {
                    logger?.Error(httpExp, "inner EXP, Błąd podczas odpytywania api");
                }
            }
            // Reached only after a caught HttpRequestException, so callers get null rather than an
            // error.
            return null;

        }


        /// <summary>
        /// Get z typem zwracanym T
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="Endpoint"></param>
        /// <param name="RequestUri"></param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public async Task<T> GetAsync<T>(string Endpoint, string RequestUri) where T : class
        {
            try
            {
                // Joins endpoint and query with "?": Endpoint "ptz" and RequestUri "a=1" give
                // "ptz?a=1"; RequestUri is not escaped, so it must already be URL-encoded.
                StringBuilder sb = new StringBuilder();
                sb.Append(Endpoint);
                sb.Append("?");
                sb.Append(RequestUri);
                logger?.Info("Request: {0}", sb.ToString()); ;
                HttpResponseMessage result = await Client.GetAsync(sb.ToString());
                System.Diagnostics.Debug.WriteLine(sb.ToString());

                //Drukuję sobie tylko kody odpowiedzi z serwera
                logger?.Info("Response status code: {0}", result.StatusCode);

                // Same mapping as the one-argument overload, except that the 422 branch does not
                // read the body.
                switch (result.StatusCode)
                {
                    case HttpStatusCode.OK:
                        return Parser.Deserializer.Get<T>(await result.Content.ReadAsStreamAsync());
                    case HttpStatusCode.UnprocessableEntity:
                        throw new ApiClientException();
                    default:
                        throw new Exception(await result.Content.ReadAsStringAsync());
                }

            }
            catch (HttpRequestException httpExp)
            {
                logger?.Error(httpExp, "Błąd podczas odpytywania api");
                if (httpExp.InnerException != null)
                {
                    logger?.Error(httpExp, "inner EXP, Błąd podczas odpytywania api");
                }
            }
            return null;

        }


        /// <summary>
        /// Zwraca surowy wynik
        /// </summary>
        /// <param name="Endpoint"></param>
        /// <returns></returns>
        /// <exception cref="ApiClientException"></exception>
        public async Task<System.IO.Stream> GetRawAsync(string Endpoint)
        {

            try
            {
                System.Diagnostics.Debug.WriteLine("Endpoint: {0}", Endpoint);

                HttpResponseMessage result = await Client.GetAsync(Endpoint);

                // Dumps the status code, reason phrase and headers as indented JSON to debug
                // output before the status is checked.
                System.Diagnostics.Debug.WriteLine(ralreRo.Helper.Global.Dumper.Dump(new { result.StatusCode, result.ReasonPhrase, result.Headers }, Newtonsoft.Json.Formatting.Indented));

                switch (result.StatusCode)
                {
                    case HttpStatusCode.OK:
                        // Returns the open response stream; the caller owns it and is responsible
                        // for disposing it.
                        return await result.Content.ReadAsStreamAsync();
                    case HttpStatusCode.UnprocessableEntity:
                        var res = await result.Content.ReadAsStreamAsync();
                        System.Diagnostics.Debug.WriteLine(res);
                        throw new ApiClientException();
                    default:
                        throw new Exception(await result.Content.ReadAsStringAsync());
                }
            }
            catch (HttpRequestException httpExp)
            {
                // Same logging as GetAsync; the method then returns null.
                if (logger != null) logger.Error(httpExp, "Błąd podczas odpytywania api");
                if (httpExp.InnerException != null)
                {
                    if (logger != null) logger.Error(httpExp, "inner EXP, Błąd podczas odpytywania api");
                }
            }
            return null;
        }
    }
}
