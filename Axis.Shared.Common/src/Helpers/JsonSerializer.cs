/*
 * Thin Json.NET wrappers that all share one static settings object, so every call reads and writes
 * camelCase property names; dictionary keys are kept as they are.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Axis.Shared.Common.Helpers
{
    public static class JsonSerializer
    {
        private static JsonSerializerSettings jsonSerializerSettings = new JsonSerializerSettings {ContractResolver = new DefaultContractResolver {NamingStrategy = new CamelCaseNamingStrategy()}};

        public static T Deserialize<T>(string jsonString)
        {
            return JsonConvert.DeserializeObject<T>(jsonString, jsonSerializerSettings);
        }

        public static object Deserialize(string jsonString, Type type)
        {
            return JsonConvert.DeserializeObject(jsonString, type, jsonSerializerSettings);
        }

        public static T Deserialize<T>(string jsonString, Type type)
        {
            // The runtime-typed result is cast to T, which throws InvalidCastException when the
            // type's instances aren't a T.
            return (T)Deserialize(jsonString, type);
        }

        public static string Serialize<T>(T instance)
        {
            return JsonConvert.SerializeObject(instance, typeof(T), jsonSerializerSettings);
        }
    }
}
