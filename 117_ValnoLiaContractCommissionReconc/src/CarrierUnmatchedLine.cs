/*
 * Holds one row of carrier commission data: line identifiers, customer, commission type, paid
 * amount, plan code, dates, a note and two linking ids. Each property is a plain get and set over
 * a private field with no checks or conversions, so whatever a caller assigns comes back as is.
 * Strings start empty, integer ids at -1, the amount at 0 and dates at null. The Serializable mark
 * lets the runtime's serializers copy whole instances.
 */
using System;

namespace ValnoLia.Contract.CommissionReconciliationManager
{
	[Serializable]
	public class CarrierUnmatchedLine
	{
		private string _mobilenumber = string.Empty;
		private string _customername = string.Empty;
		private string _commissionitemname = string.Empty;
		/// <summary>
		/// Integer ids start at -1 rather than 0, so a row whose type was never assigned reads -1.
		/// </summary>
		private Int32 _commissiontypeid = -1;
		private string _commissiontypename = string.Empty;
		private string _paymentstatusname = string.Empty;
		private string _paymentstatename = string.Empty;
		private decimal _paymentamount = 0;
		private string _esn = string.Empty;
		private string _sim = string.Empty;
		private string _planname = string.Empty;
		private string _sppocode = string.Empty;
		private string _carrierplancode = string.Empty;
		private string _contracttypename = string.Empty;
		private string _contracttermname = string.Empty;
		private string _dealercode = string.Empty;
		private string _accountnumber = string.Empty;
		private string _account = string.Empty;
		private string _producttypename = string.Empty;
		private string _actionstatus = string.Empty;
		private string _employeename = string.Empty;
		private string _reasonunmatch = string.Empty;
		private string _action = string.Empty;
		/// <summary>
		/// The dates are nullable and start null, so a missing date is never confused with a real
		/// value such as DateTime.MinValue.
		/// </summary>
		private DateTime? _canceldate = null;
		private DateTime? _reactivationdate = null;
		private DateTime? _servicestatedate = null;
		private string _carriernote = string.Empty;
		private Int32 _carriercommissionid = -1;
		/// <summary>
		/// This is nullable yet initialised to -1, not null: a new row reports -1, and null appears
		/// only when a caller assigns it.
		/// </summary>
		private int? _unifiedcontractitem = -1;

		#region Properties

		/// <summary>
		/// String setters do not guard against null, so assigning null makes the property return
		/// null instead of the empty default.
		/// </summary>
		public string MobileNumber
		{
			get { return _mobilenumber; }
			set { _mobilenumber = value; }
		}

		public string CustomerName
		{
			get { return _customername; }
			set { _customername = value; }
		}

		public string CommissionItemName
		{
			get { return _commissionitemname; }
			set { _commissionitemname = value; }
		}

		public Int32 CommissionTypeID
		{
			get { return _commissiontypeid; }
			set { _commissiontypeid = value; }
		}

		public string CommissionTypeName
		{
			get { return _commissiontypename; }
			set { _commissiontypename = value; }
		}

		/// <summary>
		/// A decimal starting at 0; no sign or range check is applied.
		/// </summary>
		public decimal PaymentAmount
		{
			get { return _paymentamount; }
			set { _paymentamount = value; }
		}
		public string Action
		{
			get
			{
				return _action;
			}
			set
			{
				_action = value;
			}
		}
		public DateTime? CancelDate
		{
			get
			{
				return _canceldate;
			}
			set
			{
				_canceldate = value;
			}
		}
		public DateTime? ReactivationDate
		{
			get { return _reactivationdate; }
			set { _reactivationdate = value; }
		}

		public string CarrierNote
		{
			get { return _carriernote; }
			set { _carriernote = value; }
		}

		public string ESN
		{
			get { return _esn; }
			set { _esn = value; }
		}

		public string SIM
		{
			get { return _sim; }
			set { _sim = value; }
		}

		public string CarrierPlanCode
		{
			get { return _carrierplancode; }
			set { _carrierplancode = value; }
		}

		public string ReasonUnMatch
		{
			get { return _reasonunmatch; }
			set { _reasonunmatch = value; }
		}

		public string Account
		{
			get { return _account; }
			set { _account = value; }
		}

		public string ProductTypeName
		{
			get { return _producttypename; }
			set { _producttypename = value; }
		}

		public DateTime? ServiceStateDate
		{
			get { return _servicestatedate; }
			set { _servicestatedate = value; }
		}

		public string DealerCode
		{
			get { return _dealercode; }
			set { _dealercode = value; }
		}

		public Int32 CarrierCommissionID
		{
			get { return _carriercommissionid; }
			set { _carriercommissionid = value; }
		}

		public int? UnifiedContractItem
		{
			get { return _unifiedcontractitem; }
			set { _unifiedcontractitem = value; }
		}

		#endregion

	}
}
