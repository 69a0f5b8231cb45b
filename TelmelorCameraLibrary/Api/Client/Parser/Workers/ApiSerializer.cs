/*
 * Has no members; ApiParser creates one alongside the deserializer.
 */
using NLog;
using System.Text.Json;

namespace TelmelorCameraLibrary.Api.Client.Parser.Workers
{
    internal class ApiSerializer
    {
        public ApiSerializer()
        {

        }
    }
}
