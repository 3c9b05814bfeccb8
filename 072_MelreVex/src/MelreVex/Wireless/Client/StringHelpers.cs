using System;
using System.Collections.Generic;

namespace MelreVex.Wireless.Client
{
    /// <summary>
    /// Parsing of configuration parameter strings (flags and per-key lists such as the EMV settings by AID).
    /// </summary>
    public static class StringHelpers
    {
        /// <summary>
        /// Reads a flag: "true"/"false" (any case), "yes"/"no", "y"/"n", "on"/"off" or a number (non-zero is true).
        /// An empty or unreadable value gives <paramref name="defaultValue"/>.
        /// </summary>
        public static bool ParseBool(this string s, bool defaultValue = false)
        {
            if (string.IsNullOrEmpty(s))
            {
                return defaultValue;
            }
            string value = s.Trim();
            bool result;
            if (bool.TryParse(value, out result))
            {
                return result;
            }
            switch (value.ToLowerInvariant())
            {
                case "yes":
                case "y":
                case "on":
                    return true;
                case "no":
                case "n":
                case "off":
                    return false;
            }
            int number;
            if (int.TryParse(value, out number))
            {
                return number != 0;
            }
            return defaultValue;
        }

        /// <summary>
        /// Reads a list of "key=value" pairs separated by ';' or ',' (a ':' may stand for '='),
        /// e.g. "A0000000031010=YYNYN;A0000000041010=true". Keys and values are trimmed; a pair
        /// without a separator gets an empty value; a later key replaces an earlier one.
        /// An empty string gives an empty dictionary.
        /// </summary>
        public static Dictionary<string, string> ParseDictionary(this string s)
        {
            var result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (string.IsNullOrEmpty(s))
            {
                return result;
            }
            foreach (string pair in s.Split(new[] { ';', ',', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string item = pair.Trim();
                if (item.Length == 0)
                {
                    continue;
                }
                int separator = item.IndexOfAny(new[] { '=', ':' });
                if (separator < 0)
                {
                    result[item] = string.Empty;
                }
                else
                {
                    string key = item.Substring(0, separator).Trim();
                    if (key.Length == 0)
                    {
                        continue;
                    }
                    result[key] = item.Substring(separator + 1).Trim();
                }
            }
            return result;
        }
    }
}
