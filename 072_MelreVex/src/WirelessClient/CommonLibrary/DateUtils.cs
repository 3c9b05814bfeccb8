using System;

namespace WirelessClient.CommonLibrary
{
	/// <summary>
	/// Summary description for DateUtils.
	/// </summary>
	public sealed class DateUtils
	{
		/// <summary>
		/// An internal constructor prevents instances outside this assembly; all members are
		/// static.
		/// </summary>
		internal DateUtils()
		{
		}

		public static DateTime AddMonths(DateTime date, int months)
		{
			// A term over 12 months moves on the year as often as needed, and a day past the end
			// of a shorter month becomes its last day; the time of day is dropped.
			return date.Date.AddMonths(months);
		}

		/// <summary>
		/// Both bounds are inclusive and time of day counts. With an end at midnight, 10:00 on that
		/// same day is already Expired.
		/// </summary>
		public static PeriodCode GetPeriodCode(DateTime date, DateTime beginDate, DateTime endDate)
		{
			if (date < beginDate)
			{
				return PeriodCode.NotInEffect;
			}
			else if (date >= beginDate && date <= endDate)
			{
				return PeriodCode.InEffect;
			}
			else
			{
				return PeriodCode.Expired;
			}
		}
		/// <summary>
		/// A null or DBNull bound means that side is open. When only the end is given, the end is
		/// exclusive: a date equal to it is Expired.
		/// </summary>
		public static PeriodCode GetPeriodCode(DateTime date, object beginDate_, object endDate_)
		{
			if (beginDate_ == null || beginDate_ is System.DBNull)
			{
				if (endDate_ == null ||endDate_ is System.DBNull)
				{
					return PeriodCode.InEffect;
				}
				else
				{
					// Convert.ToDateTime throws when the value cannot be read as a date.
					DateTime endDate = Convert.ToDateTime(endDate_);
					if (date < endDate)
					{
						return PeriodCode.InEffect;
					}
					else
					{
						return PeriodCode.Expired;
					}
				}
			}
			else if (endDate_ == null || endDate_ is System.DBNull)
			{
				if (beginDate_ == null || beginDate_ is System.DBNull)
				{
					return PeriodCode.InEffect;
				}
				else
				{
					DateTime beginDate = Convert.ToDateTime(beginDate_);
					if (date < beginDate)
					{
						return PeriodCode.NotInEffect;	
					}
					else
					{
						return PeriodCode.InEffect;
					}
				}
			}
			else
			{
				return GetPeriodCode(date, Convert.ToDateTime(beginDate_), Convert.ToDateTime(endDate_));
			}
		}

	}
}
