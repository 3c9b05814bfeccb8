/*
 * Extension helpers that parse strings into dates, numbers and bools and return a default instead
 * of throwing, plus an inclusive date-range test and a nullable-bool check.
 */
using System;

namespace RALDATIA.Helper
{
    public static class ValueExtension
    {
        public static bool IsBetween(this DateTime date, DateTime from, DateTime to)
        {
            return date >= from && date <= to;
        }

        public static DateTime ParseAsDate(this string value)
        {
            DateTime result;
            // Unparseable text yields DateTime.MinValue.
            return DateTime.TryParse(value, out result) ? result : DateTime.MinValue;
        }

        public static int ParseAsInt(this string value, int deflt = 0)
        {
            int result;
            return int.TryParse(value, out result) ? result : deflt;
        }

        public static double ParseAsDouble(this string value, double deflt = 0.0)
        {
            double result;
            // A percent value is scaled, so "15%" gives 0.15; parsing uses the current culture.
            if (value.Contains("%"))
            {
                return double.TryParse(value.Replace("%", ""), out result) ? result/100 : deflt;
            }
            return double.TryParse(value, out result) ? result : deflt;
        }

        public static bool ParseAsBool(this string value, bool deflt = false)
        {
            bool result;
            return bool.TryParse(value, out result) ? result : deflt;
        }

        public static bool Checked(this bool? check)
        {
            // Null counts as unchecked and returns false.
            if (!check.HasValue)
                return false;
            return check.Value;
        }
    }
}
