using Newtonsoft.Json;

namespace ralreRo.Helper.Global
{
    /// <summary>
    /// Debug helper that renders any object as JSON in the given formatting.
    /// </summary>
    public static class Dumper
    {
        /// <summary>
        /// Cycles are skipped, and a member whose getter throws (for example IPAddress.ScopeId on
        /// an IPv4 address) is left out, so a dump never fails the caller that logs it.
        /// </summary>
        public static string Dump(object obj, Formatting formatting)
        {
            return JsonConvert.SerializeObject(obj, new JsonSerializerSettings()
            {
                Formatting = formatting,
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                Error = (sender, args) => args.ErrorContext.Handled = true,
            });
        }
    }
}
