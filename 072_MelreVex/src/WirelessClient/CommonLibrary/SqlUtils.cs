/*
 * Builds text for SQL statements: quoted date-time literals in an invariant year-month-day, T,
 * hour-minute-second form, and condition lists joined with "and".
 */
using System;
using System.Globalization;

namespace WirelessClient.CommonLibrary
{
	/// <summary>
	/// Summary description for SqlUtils.
	/// </summary>
	public class SqlUtils
	{
		/// <summary>
		/// All three date methods give the same literal, with the time of day kept to whole
		/// seconds.
		/// </summary>
		public static string DateToString(DateTime dt)
		{			
			return "'" + dt.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "'";
		}

		public static string FullDateTimeToString(DateTime dt)
		{			
			return "'" + dt.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "'";
		}

		public static string DateTimeToString(DateTime dt)
		{

			return "'" + dt.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "'";
		}

		/// <summary>
		/// A null or empty s receives cond alone; otherwise s "a=1" with cond "b=2" becomes "a=1
		/// and b=2".
		/// </summary>
		public static void AddCondition(ref string s, string cond)
		{
			if (s != null && s != string.Empty) 
			{
				s = s + " and ";
			}

			s = s + cond;
		}
	}
}
