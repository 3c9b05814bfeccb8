/*
 * Reads values from the application's appSettings, falling back to a supplied default when a key
 * is missing or empty.
 */
using System.Collections.Generic;
using System.Configuration;

namespace RALDATIA.Helper
{
    public static class ConfigExtension
    {
        public static IEnumerable<string> GetItemsFromConfig(this string key, string def = "")
        {
            var lst = new List<string>();

            var item = ConfigurationManager.AppSettings[key];

            // A missing key gives null, so both missing and empty fall back to def.
            if (string.IsNullOrEmpty(item)) item = def;

            if (string.IsNullOrEmpty(item)) return lst;

            // Splits on commas and semicolons and drops empty pieces without trimming: "a,;b"
            // gives a and b, but "a, b" keeps the leading space.
            return item.Split(new [] { ',', ';' }, System.StringSplitOptions.RemoveEmptyEntries);
        }

        public static string GetConfigItem(this string key, string def)
        {
            var item = ConfigurationManager.AppSettings[key];

            if (string.IsNullOrEmpty(item))
            {
                return def;
            }

            return item;
        }

        public static int GetConfigItem(this string key, int def)
        {
            var item = ConfigurationManager.AppSettings[key];

            if (string.IsNullOrEmpty(item))
            {
                return def;
            }

            // The default covers only missing or empty settings; non-numeric text makes int.Parse
            // throw.
            return int.Parse(item);
        }
    }
}
