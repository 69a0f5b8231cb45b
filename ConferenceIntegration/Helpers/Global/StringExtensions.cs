/*
 * FirstCharToUpper uppercases only the first character, so "kamera" becomes "Kamera"; null or
 * empty input gives an empty string, never null.
 */
namespace ConferenceIntegration.Helpers.Global
{
    internal static class StringExtensions
    {
        public static string FirstCharToUpper(this string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return string.Empty;
            }

            return input[0].ToString().ToUpper() + input.Substring(1);
        }
    }
}
