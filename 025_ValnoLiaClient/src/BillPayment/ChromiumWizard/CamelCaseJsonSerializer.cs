using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace ValnoLia.Client.BillPayment.ChromiumWizard
{
    /// <summary>
    /// JSON of the web POS pages, whose property names are camelCase.
    /// </summary>
    public static class CamelCaseJsonSerializer
    {
        /// <summary>
        /// Reads the camelCase JSON; the given settings (or the defaults when null) are used with
        /// camelCase property names.
        /// </summary>
        public static T DeserializeObjectFromCamelCase<T>(string json, JsonSerializerSettings settings)
        {
            return JsonConvert.DeserializeObject<T>(json, WithCamelCase(settings));
        }

        /// <summary>Writes the object as camelCase JSON.</summary>
        public static string SerializeObjectToCamelCase(object value, JsonSerializerSettings settings)
        {
            return JsonConvert.SerializeObject(value, WithCamelCase(settings));
        }

        private static JsonSerializerSettings WithCamelCase(JsonSerializerSettings settings)
        {
            JsonSerializerSettings result = new JsonSerializerSettings();
            if (settings != null)
            {
                result.NullValueHandling = settings.NullValueHandling;
                result.MissingMemberHandling = settings.MissingMemberHandling;
                result.DateParseHandling = settings.DateParseHandling;
                result.Converters = settings.Converters;
            }
            result.ContractResolver = new CamelCasePropertyNamesContractResolver();
            return result;
        }
    }
}
