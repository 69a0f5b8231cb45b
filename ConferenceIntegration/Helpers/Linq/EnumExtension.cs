/*
 * Turns strings into enum values: the first overload is case-sensitive and throws on null or
 * unknown names, the second ignores case and returns the given default on empty or unparsable
 * text.
 */
using System;

namespace ConferenceIntegration.Helpers.Linq
{
    public static class EnumExtension
    {
        public static T ToEnum<T>(this string enumString)
        {
            return (T)Enum.Parse(typeof(T), enumString);
        }

        public static T ToEnum<T>(this string value, T defaultValue)
            where T : struct
        {
            if (string.IsNullOrEmpty(value))
            {
                return defaultValue;
            }

            return Enum.TryParse<T>(value, true, out T result) ? result : defaultValue;
        }
    }
}
