/*
 * ReconciliationResponse extends the request with run state: a state id and name, error text,
 * start and finish times, and who cancelled the run. All request fields are inherited unchanged.
 */
using System;

namespace ValnoLia.Contract.CommissionReconciliationManager
{
	[Serializable]
	public class ReconciliationResponse : ReconciliationRequest
	{
		private Int32 _stateid = -1;
		private string _statename = string.Empty;
		private string _errormessage = string.Empty;
		/// <summary>
		/// StartTime is separate from the inherited StartedTime and starts at DateTime.MinValue;
		/// FinishTime stays null until it is set.
		/// </summary>
		private DateTime _starttime = DateTime.MinValue;
		private DateTime? _finishtime = null;
		private string _comments = string.Empty;
		/// <summary>
		/// The cancel user id starts at -1 and the name starts empty until a cancel is recorded.
		/// </summary>
		private int _canceluserid = -1;
		private string _cancelusername = string.Empty;

		public Int32 StateId
		{
			get { return _stateid; }
			set { _stateid = value; }
		}

		public string StateName
		{
			get { return _statename; }
			set { _statename = value; }
		}

		public string ErrorMessage
		{
			get { return _errormessage; }
			set { _errormessage = value; }
		}

		public DateTime StartTime
		{
			get { return _starttime; }
			set { _starttime = value; }
		}

		public DateTime? FinishTime
		{
			get { return _finishtime; }
			set { _finishtime = value; }
		}

		public int CancelUserId
		{
			get { return _canceluserid; }
			set { _canceluserid = value; }
		}

		public string CancelUserName
		{
			get { return _cancelusername; }
			set { _cancelusername = value; }
		}
	}
}
