using System;

namespace MelreVex.Wireless.Business
{
	/// <summary>
	/// The time clock status of an employee. ClockIn and ClockedIn name the same status, as do
	/// ClockOut and Out.
	/// </summary>
	public enum EmployeeStatus
	{
		Undefined = 0,
		Empty = 1,
		ClockIn = 2,
		ClockedIn = ClockIn,
		ClockOut = 3,
		Out = ClockOut,
		ClockInOut = 4,
		LoginSuccess = 5
	}

	/// <summary>
	/// One time clock record (shift) of an employee at a store: when the employee clocked in, and
	/// out (DBNull while the shift is open; the timeclock service gives DateTime.MinValue instead).
	/// </summary>
	[Serializable]
	public class EmployeeWorkTime
	{
		private object _logoffDateTime = DBNull.Value;

		public EmployeeWorkTime()
		{
			IsEmpty = true;
		}

		public int ID { get; set; }

		public int StoreID { get; set; }

		public int UserID { get; set; }

		/// <summary>True when the employee has no time clock record.</summary>
		public bool IsEmpty { get; set; }

		/// <summary>True when the record was removed (it no longer counts as a shift).</summary>
		public bool IsRemove { get; set; }

		public DateTime LoginDateTime { get; set; }

		/// <summary>The clock out time; DBNull.Value (or DateTime.MinValue) while the shift is open.</summary>
		public object LogoffDateTime
		{
			get { return _logoffDateTime; }
			set { _logoffDateTime = value ?? DBNull.Value; }
		}

		public string Notes { get; set; }

		private bool IsOpen
		{
			get
			{
				return _logoffDateTime == DBNull.Value
					|| (_logoffDateTime is DateTime && (DateTime)_logoffDateTime == DateTime.MinValue);
			}
		}

		/// <summary>
		/// Empty without a record, ClockedIn while the shift is open (and not removed), otherwise
		/// ClockOut.
		/// </summary>
		public EmployeeStatus GetEmployeeStatusCurrent()
		{
			if (IsEmpty)
				return EmployeeStatus.Empty;
			return IsOpen && !IsRemove ? EmployeeStatus.ClockedIn : EmployeeStatus.ClockOut;
		}

		/// <summary>
		/// The action the employee takes next: Empty without a record, Out while clocked in,
		/// otherwise ClockIn.
		/// </summary>
		public EmployeeStatus GetEmployeeStatusNext()
		{
			EmployeeStatus current = GetEmployeeStatusCurrent();
			if (current == EmployeeStatus.Empty)
				return EmployeeStatus.Empty;
			return current == EmployeeStatus.ClockedIn ? EmployeeStatus.Out : EmployeeStatus.ClockIn;
		}
	}
}
