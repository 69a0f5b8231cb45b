/*
 * Dump serializes any object to single-line JSON with Newtonsoft.Json, skipping references that
 * loop back to an object already being written.
 */
using Newtonsoft.Json;

namespace ConferenceIntegration.Helpers.Global
{
    public static class Dumper
    {
        public static string Dump(this object obj)
        {
            return JsonConvert.SerializeObject(obj, new JsonSerializerSettings
            {
                Formatting = Formatting.None,
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                MaxDepth = 3
            });
        }
    }
}
