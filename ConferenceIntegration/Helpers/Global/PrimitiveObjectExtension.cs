/*
 * NormalizeNfcCode trims a code and lowercases it with current-culture rules, so " AB12 " becomes
 * "ab12"; null or empty input comes back unchanged.
 */
namespace ConferenceIntegration.Helpers.Global
{
    public static class PrimitiveObjectExtension
    {
        public static string NormalizeNfcCode(this string NFC)
        {
            if (string.IsNullOrEmpty(NFC)) return NFC;

            NFC = NFC.Trim();
            NFC = NFC.ToLower();

            return NFC;
        }

    }
}
