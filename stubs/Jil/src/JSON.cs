// Stand-in for Jil's static JSON class (the Jil library is not served here).
// Only the members the code calls are present; they hand on to Newtonsoft.Json.
using System.IO;
using Newtonsoft.Json;

namespace Jil
{
    /// <summary>
    /// Static JSON entry point.
    /// </summary>
    public static class JSON
    {
        /// <summary>
        /// Reads one JSON value of type <typeparamref name="T"/> from the reader; malformed JSON throws.
        /// </summary>
        public static T Deserialize<T>(TextReader reader)
        {
            using (var jsonReader = new JsonTextReader(reader) { CloseInput = false })
            {
                return JsonSerializer.CreateDefault().Deserialize<T>(jsonReader);
            }
        }

        /// <summary>
        /// Writes the value as JSON text, nulls included.
        /// </summary>
        public static string Serialize<T>(T data)
        {
            return JsonConvert.SerializeObject(data);
        }
    }
}
