using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace MelreVex.Contract.Security.IdentityModel
{
    public static class JObjectExtensions
    {
        /// <summary>
        /// Gets the JSON value
        /// </summary>
        /// <param name="json">The json object.</param>
        /// <param name="name">The name of the value</param>
        /// <returns></returns>
        public static JToken TryGetValue(this JObject json, string name)
        {
            // A null object yields null, so the other helpers accept a null object.
            if (json != null)
            {
                // Names are matched ignoring case, so "Access_Token" finds "access_token".
                if (json.TryGetValue(name, StringComparison.OrdinalIgnoreCase, out JToken value))
                {
                    return value;
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the JSON value as an int
        /// </summary>
        /// <param name="json">The json object.</param>
        /// <param name="name">The name of the value</param>
        /// <returns></returns>
        public static int? TryGetInt(this JObject json, string name)
        {
            // Non-integer text such as "3.5", or a number out of int range, yields null.
            var stringValue = json.TryGetString(name);

            if (stringValue != null && int.TryParse(stringValue, out int value))
            {
                return value;
            }

            return null;
        }

        /// <summary>
        /// Gets the JSON value as a string
        /// </summary>
        /// <param name="json">The json object.</param>
        /// <param name="name">The name of the value</param>
        /// <returns></returns>
        public static string TryGetString(this JObject json, string name)
        {
            var value = json.TryGetValue(name);
            if (value != null)
            {
                // String tokens come back unquoted; objects and arrays come back as formatted JSON
                // text.
                return value.ToString();
            }

            return null;
        }

        /// <summary>
        /// Gets the JSON value as a boolean
        /// </summary>
        /// <param name="json">The json object.</param>
        /// <param name="name">The name of the value</param>
        /// <returns></returns>
        public static bool? TryGetBoolean(this JObject json, string name)
        {
            // "true" and "false" are accepted in any case; null or any other text yields null.
            if (bool.TryParse(json.TryGetString(name), out bool value))
            {
                return value;
            }

            return null;
        }

        /// <summary>
        /// Gets the JSON value as a string array
        /// </summary>
        /// <param name="json">The json object.</param>
        /// <param name="name">The name of the value</param>
        /// <returns></returns>
        public static IEnumerable<string> TryGetStringArray(this JObject json, string name)
        {
            // Always returns a list, empty when the value is missing or is not an array.
            var list = new List<string>();

            if (json.TryGetValue(name) is JArray jArray)
            {
                foreach (var item in jArray)
                {
                    // Non-string items go through ToString, so nested objects become JSON text.
                    list.Add(item.ToString());
                }
            }

            return list;
        }
    }
}
