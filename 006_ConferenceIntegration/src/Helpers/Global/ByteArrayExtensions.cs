using System;

namespace ConferenceIntegration.Helpers.Global
{
    internal static class ByteArrayExtensions
    {
        /// <summary>
        /// Example: bytes 0A 1B 2C give "0A 0x1B 0x2C". The first byte carries no prefix.
        /// </summary>
        public static string ToHexString(this byte[] bytes)
        {
            return BitConverter.ToString(bytes).Replace("-", " 0x");
        }
    }
}
