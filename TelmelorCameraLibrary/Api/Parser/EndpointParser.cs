/*
 * Builds request strings by joining an endpoint and its arguments with "&", adding no "?" and no
 * escaping. The int overloads convert each number with Convert.ToString and delegate to the string
 * overloads.
 */
using System;
using TelmelorCameraLibrary.Api.Parser.Interface;

namespace TelmelorCameraLibrary.Api.Parser
{
    internal class EndpointParser : IEndpointParser
    {
        public string Get(string endpoint, string param1)
        {
            // Null parts concatenate as empty text, so Get(null, "5") gives "&5".
            return endpoint + "&" + param1;
        }

        public string Get(string endpoint, string param1, string param2)
        {
            return endpoint + "&" + param1 + "&" + param2;
        }

        public string Get(string endpoint, string param1, string param2, string param3)
        {
            return endpoint + "&" + param1 + "&"+ param2 + "&" + param3;
        }

        public string Get(string endpoint, int param1)
        {
            return Get(endpoint, Convert.ToString(param1));
        }

        public string Get(string endpoint, int param1, int param2)
        {
            // Get("m", 10, 20) converts both numbers and gives "m&10&20".
            return Get(endpoint, Convert.ToString(param1), Convert.ToString(param2));
        }

        public string Get(string endpoint, int param1, int param2, int param3)
        {
            return Get(endpoint, Convert.ToString(param1), Convert.ToString(param2), Convert.ToString(param3));
        }

    }
}
