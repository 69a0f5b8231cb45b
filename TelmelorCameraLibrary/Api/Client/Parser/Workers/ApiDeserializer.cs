/*
 * Reads JSON from a response stream into a T with Newtonsoft.Json, logging serialization and
 * reader errors through its own class logger, not the one given to ApiClient, and then rethrowing
 * them.
 */
using NLog;

using Newtonsoft.Json;
using System.IO;
using System.Net.Http;

namespace TelmelorCameraLibrary.Api.Client.Parser.Workers
{
    internal class ApiDeserializer
    {
        private Logger logger = LogManager.Setup().GetCurrentClassLogger();
        public ApiDeserializer()
        {

        }
        public T Get<T>(System.IO.Stream stream) where T : class
        {
            // Disposing the StreamReader also closes the underlying response stream, so the stream
            // cannot be read again after Get returns.
            using (StreamReader Sr = new StreamReader(stream))
            {
                using (var reader = new JsonTextReader(Sr))
                {
                    var serializer = new JsonSerializer();
                    try
                    {
                        return serializer.Deserialize<T>(reader);
                    }
                    catch (JsonSerializationException jsonEx)
                    {
                        logger.Error(jsonEx, "Błąd przy Deserializazji do obiektu");
                        throw jsonEx;
                    }
                    catch (JsonReaderException jsonRead)
                    {
                        logger.Error(jsonRead, "Błąd przy JsonReader");
                        throw jsonRead;
                    }
                }
            }
        }

    }
}
