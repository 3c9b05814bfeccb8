using System;

namespace WirelessClient.Manage.Employee.EmployeeTimeClockChecking
{
	/// <summary>
	/// A change made to an employee's work time record (em_WorkTime), as the work time log viewer
	/// lists them: when it was recorded, by whom, and the login and logoff times it set. As a query
	/// item, <see cref="emWorkTimeID"/> names the work time record whose log is read.
	/// </summary>
	[Serializable]
	public class EmployeeWorkTimeLogViewerItem : BusinessBase.Entity
	{
		public int ID
		{
			get { return Value<int>("ID"); }
			set { SetValue("ID", value); }
		}

		/// <summary>
		/// The work time record the log entry belongs to.
		/// </summary>
		public int emWorkTimeID
		{
			get { return Value<int>("emWorkTimeID"); }
			set { SetValue("emWorkTimeID", value); }
		}

		public string UserName
		{
			get { return (string)GetValue("UserName"); }
			set { SetValue("UserName", value); }
		}

		public string StoreName
		{
			get { return (string)GetValue("StoreName"); }
			set { SetValue("StoreName", value); }
		}

		public DateTime LoginDateTime
		{
			get { return Value<DateTime>("LoginDateTime"); }
			set { SetValue("LoginDateTime", value); }
		}

		/// <summary>
		/// The logoff time (a DateTime), or null/DBNull while the shift is open.
		/// </summary>
		public object LogoffDateTime
		{
			get { return GetValue("LogoffDateTime"); }
			set { SetValue("LogoffDateTime", value); }
		}

		/// <summary>
		/// When the change was recorded.
		/// </summary>
		public DateTime RecordDateTime
		{
			get { return Value<DateTime>("RecordDateTime"); }
			set { SetValue("RecordDateTime", value); }
		}

		/// <summary>
		/// The user who made the change.
		/// </summary>
		public string CreatedUserName
		{
			get { return (string)GetValue("CreatedUserName"); }
			set { SetValue("CreatedUserName", value); }
		}

		/// <summary>
		/// Whether the change removed the record.
		/// </summary>
		public bool IsRemove
		{
			get { return Value<bool>("IsRemove"); }
			set { SetValue("IsRemove", value); }
		}

		private T Value<T>(string name)
		{
			object value = GetValue(name);
			if (value == null || value == DBNull.Value)
				return default(T);
			return (T)Convert.ChangeType(value, typeof(T), System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
