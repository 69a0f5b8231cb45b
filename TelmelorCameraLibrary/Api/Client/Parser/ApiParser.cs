/*
 * Pairs the JSON deserializer that ApiClient uses for 200 responses with a serializer; both are
 * created once in the constructor and exposed through properties with private setters.
 */
using TelmelorCameraLibrary.Api.Client.Parser.Workers;

namespace TelmelorCameraLibrary.Api.Client.Parser
{
    internal class ApiParser
    {
        /// <summary>
        /// Deserializator Api
        /// </summary>
        public ApiDeserializer Deserializer { get; private set; }
        /// <summary>
        /// Serializator Api
        /// </summary>
        public ApiSerializer Serializer { get; private set; }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public ApiParser()
        {
            Deserializer = new ApiDeserializer();
            Serializer = new ApiSerializer();
        }
    }
}
