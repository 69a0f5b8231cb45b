/*
 * Extension method that serializes any object to indented JSON, skipping references that loop back
 * to an object already being written.
 */
using Newtonsoft.Json;

namespace Telmelor.Library.Helpers.Global
{
    public static class Dumper
    {
        public static string Dump(this object obj)
        {
            return JsonConvert.SerializeObject(obj, new JsonSerializerSettings()
            {
                Formatting = Formatting.Indented,
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                MaxDepth = 3,
            });
        }
    }
}
