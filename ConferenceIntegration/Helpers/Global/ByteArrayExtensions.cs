using System;

namespace ConferenceIntegration.Helpers.Global
{
    internal static class ByteArrayExtensions
    {
        /// <summary>
        /// Example: bytes 0A 1B 2C give "0x0A 0x1B 0x2C".
        /// </summary>
        public static string ToHexString(this byte[] bytes)
        {
            return string.Join(" ", bytes.Select(b => $"0x{b:X2}"));
        }
    }
}
