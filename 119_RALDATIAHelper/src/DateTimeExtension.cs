/*
 * Date helpers: whole-day and whole-minute differences, a week number and a compact date string.
 */
using System;

namespace RALDATIA.Helper
{
    public static class DateTimeExtension
    {
        /// <summary>
        /// Indexed by the weekday of January 1 with Sunday as 0. Adding it to the day of year makes
        /// diff / 7 the week: Jan 1 on Monday gives 0 + 7 = 7, week 1; on Friday 0 + 4 = 4, week 0.
        /// </summary>
        private static readonly int[] MoveByDays = {6, 7, 8, 9, 10, 4, 5};

        public static int DaysTo(this DateTime start, DateTime end)
        {
            // Convert.ToInt32 rounds to nearest, ties to even, so 1.5 days gives 2 and 2.5 also
            // gives 2. The result is negative when end precedes start.
            return Convert.ToInt32((end - start).TotalDays);
        }

        public static int MinutesTo(this DateTime start, DateTime end)
        {
            return Convert.ToInt32((end - start).TotalMinutes);
        }

        public static int WeekOfYear(this DateTime date)
        {
            var yearStart = new DateTime(date.Year, 1, 1);
            var yearEnd = new DateTime(date.Year, 12, 31);

            var diff = date.Subtract(yearStart).Days + MoveByDays[(int)yearStart.DayOfWeek];
            var week = diff / 7;

            switch (week)
            {
                case 53:
                    // -------31.12.2009 ----------------------
                    // date.Day: 31
                    // date.Year: 2009
                    // date.Month: 12
                    // WeekOfYear(date): 53
                    // yearEnd.DayOfWeek: Thursday
                    if (yearEnd.DayOfWeek < DayOfWeek.Thursday)
                    {
                        // Week 53 becomes week 1 when December 31 falls on Sunday through
                        // Wednesday.
                        week = 1;
                    }
                    break;
                case 0:
                    // Week 0 days take the last week of the previous year by recursing with its
                    // December 31.
                    week = WeekOfYear(yearStart.AddDays(-1));
                    break;
            }

            return week;
        }

        public static string YYYYMMDD(this DateTime dt)
        {
            // Eight digits, year then month then day, without separators.
            return string.Format("{0:yyyyMMdd}", dt);
        }
    }
}
