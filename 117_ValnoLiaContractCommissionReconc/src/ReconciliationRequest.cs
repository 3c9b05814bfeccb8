/*
 * ReconciliationRequest carries the inputs of one run: id and name, file paths, a TemplateShort, a
 * date range, filter values, who started the run and when, and two WcfMultiDimensionArray
 * payloads. Every property is a plain get and set with no validation.
 */
using System;
using System.Diagnostics;
using ValnoLia.Common;


namespace ValnoLia.Contract.CommissionReconciliationManager
{
	[Serializable]
	[DebuggerDisplay("{Id} {Name}")]
	public class ReconciliationRequest
	{
		private int _id = -1;
		private string _name = string.Empty;
		private string _xlsfilepath = string.Empty;
		private TemplateShort _template;
		private string _unclaimedfilepath = string.Empty;
		/// <summary>
		/// Both dates default to the day the object is created, so an untouched request has equal
		/// start and end. Nothing here checks that DateStart is not after DateEnd.
		/// </summary>
		private DateTime _datestart = DateTime.Today;
		private DateTime _dateend = DateTime.Today;
		/// <summary>
		/// These filter ids are strings and start null, unlike the name and path strings, which
		/// start empty.
		/// </summary>
		private string _locationid;
		private string _dealercode;
		private string _commissionitemid;
		/// <summary>
		/// The payment status filter is an int starting at -1, while the payment state filter is a
		/// string starting null.
		/// </summary>
		private int _paymentstatusid = -1;
		private string _paymentstateid;
		/// <summary>
		/// DateTime.Now is read at construction, so StartedTime records when the object was built
		/// unless a caller sets it.
		/// </summary>
		private DateTime _startedtime = DateTime.Now;
		private int _userid = -1;
		private string _username = string.Empty;
		private WcfMultiDimensionArray _xlsdata;
		private WcfMultiDimensionArray _unclaimeddata;

		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		public string XlsFilePath
		{
			get { return _xlsfilepath; }
			set { _xlsfilepath = value; }
		}

		public TemplateShort Template
		{
			get { return _template; }
			set { _template = value; }
		}

		public string UnclaimedFilePath
		{
			get { return _unclaimedfilepath; }
			set { _unclaimedfilepath = value; }
		}

		public DateTime DateStart
		{
			get { return _datestart; }
			set { _datestart = value; }
		}

		public DateTime DateEnd
		{
			get { return _dateend; }
			set { _dateend = value; }
		}

		public string LocationId
		{
			get { return _locationid; }
			set { _locationid = value; }
		}

		public string DealerCode
		{
			get { return _dealercode; }
			set { _dealercode = value; }
		}

		public string CommissionItemId
		{
			get { return _commissionitemid; }
			set { _commissionitemid = value; }
		}

		public int PaymentStatusId
		{
			get { return _paymentstatusid; }
			set { _paymentstatusid = value; }
		}

		public string PaymentStateId
		{
			get { return _paymentstateid; }
			set { _paymentstateid = value; }
		}

		public DateTime StartedTime
		{
			get { return _startedtime; }
			set { _startedtime = value; }
		}

		public int UserId
		{
			get { return _userid; }
			set { _userid = value; }
		}

		public string UserName
		{
			get { return _username; }
			set { _username = value; }
		}

		public WcfMultiDimensionArray XlsData
		{
			get { return _xlsdata; }
			set { _xlsdata = value; }
		}

		public WcfMultiDimensionArray UnclaimedData
		{
			get { return _unclaimeddata; }
			set { _unclaimeddata = value; }
		}
	}
}
