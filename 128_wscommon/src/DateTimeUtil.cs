using System;
using System.Globalization;

namespace wscommon
{
    /// <summary>
    /// Day bounds of the date filters (a range widened to whole days) in local time or in UTC,
    /// and the local zone's offset from GMT that the reports print times with.
    /// </summary>
    public static class DateTimeUtil
    {
        /// <summary>Midnight at the start of the day of the given time.</summary>
        public static DateTime GetDayStartTime(DateTime date)
        {
            return date.Date;
        }

        /// <summary>The last moment (23:59:59.997, the finest SQL datetime) of the day of the given time.</summary>
        public static DateTime GetDayEndTime(DateTime date)
        {
            return date.Date.AddDays(1).AddMilliseconds(-3);
        }

        /// <summary>The local start of the day of the given time, in UTC.</summary>
        public static DateTime GetDayStartTimeUTC(DateTime date)
        {
            return DateTime.SpecifyKind(GetDayStartTime(date), DateTimeKind.Local).ToUniversalTime();
        }

        /// <summary>The local end of the day of the given time, in UTC.</summary>
        public static DateTime GetDayEndTimeUTC(DateTime date)
        {
            return DateTime.SpecifyKind(GetDayEndTime(date), DateTimeKind.Local).ToUniversalTime();
        }

        /// <summary>
        /// The local zone's current offset from GMT in hours (daylight saving included), as
        /// invariant text, e.g. "-5" or "5.5".
        /// </summary>
        public static string LocalZoneInfo()
        {
            return TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now).TotalHours.ToString(CultureInfo.InvariantCulture);
        }
    }
}
