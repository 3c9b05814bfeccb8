/*
 * Holds one row of dealer commission data: store, line identifiers, customer, commission type,
 * expected and currently paid amounts, payment status and state names, plan and contract details,
 * dates, dealer and account codes, staff name, a reason text and two ids. Every property is a bare
 * get and set over a private field with no validation, so values come back exactly as assigned.
 * Strings start empty, ids at -1, amounts at 0, ServiceDate at DateTime.MinValue and CancelDate at
 * null.
 */
using System;

namespace ValnoLia.Contract.CommissionReconciliationManager
{
	[Serializable]
	public class DealerUnmatchedLine
	{
		private string _storename = string.Empty;
		private string _mobilenumber = string.Empty;
		private string _customername = string.Empty;
		private string _commissionitemname = string.Empty;
		private Int32 _commissiontypeid = -1;
		private string _commissiontypename = string.Empty;
		/// <summary>
		/// The expected and current payment amounts are stored side by side and both start at 0.
		/// Nothing here computes one from the other or their difference.
		/// </summary>
		private decimal _expectedcommissionvalue = 0;
		private decimal _currentpaymentcommissionvalue = 0;
		private string _paymentstatusname = string.Empty;
		private string _paymentstatename = string.Empty;
		private string _esn = string.Empty;
		private string _sim = string.Empty;
		private string _planname = string.Empty;
		private string _sppocode = string.Empty;
		private string _carrierplancode = string.Empty;
		private decimal _monthlyfee = 0;
		private string _contracttypename = string.Empty;
		private string _contracttermname = string.Empty;
		/// <summary>
		/// ServiceDate is not nullable, so an unset service date shows as DateTime.MinValue, while
		/// CancelDate uses null for the same case.
		/// </summary>
		private DateTime _servicedate = DateTime.MinValue;
		private DateTime? _canceldate = null;
		private string _dealercode = string.Empty;
		private string _accountnumber = string.Empty;
		private string _actionstatus = string.Empty;
		private string _employeename = string.Empty;
		private string _reasonunmach = string.Empty;
		private int _dealercommissionid = -1;
		/// <summary>
		/// Nullable but initialised to -1, so a new row reports -1 until a caller sets a value or
		/// null.
		/// </summary>
		private int? _unifiedcontractitem = -1;
		/// <summary>
		/// Processed is free text starting empty; no set of values is defined or enforced here.
		/// </summary>
		private string _processed = string.Empty;

		#region Properties

		/// <summary>
		/// String setters accept null without putting back the empty default, so a property set to
		/// null returns null.
		/// </summary>
		public string StoreName
		{
			get { return _storename; }
			set { _storename = value; }
		}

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

		public decimal ExpectedCommissionValue
		{
			get { return _expectedcommissionvalue; }
			set { _expectedcommissionvalue = value; }
		}

		public decimal CurrentPaymentCommissionValue
		{
			get { return _currentpaymentcommissionvalue; }
			set { _currentpaymentcommissionvalue = value; }
		}

		public string PaymentStatusName
		{
			get { return _paymentstatusname; }
			set { _paymentstatusname = value; }
		}

		public string PaymentStateName
		{
			get { return _paymentstatename; }
			set { _paymentstatename = value; }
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

		public string PlanName
		{
			get { return _planname; }
			set { _planname = value; }
		}

		public string SPPOCode
		{
			get { return _sppocode; }
			set { _sppocode = value; }
		}

		public string CarrierPlanCode
		{
			get { return _carrierplancode; }
			set { _carrierplancode = value; }
		}

		public decimal MonthlyFee
		{
			get { return _monthlyfee; }
			set { _monthlyfee = value; }
		}

		public string ContractTypeName
		{
			get { return _contracttypename; }
			set { _contracttypename = value; }
		}

		public string ContractTermName
		{
			get { return _contracttermname; }
			set { _contracttermname = value; }
		}

		public DateTime ServiceDate
		{
			get { return _servicedate; }
			set { _servicedate = value; }
		}

		public DateTime? CancelDate
		{
			get { return _canceldate; }
			set { _canceldate = value; }
		}

		public string DealerCode
		{
			get { return _dealercode; }
			set { _dealercode = value; }
		}

		public string AccountNumber
		{
			get { return _accountnumber; }
			set { _accountnumber = value; }
		}

		public string ActionStatus
		{
			get { return _actionstatus; }
			set { _actionstatus = value; }
		}

		public string EmployeeName
		{
			get { return _employeename; }
			set { _employeename = value; }
		}

		/// <summary>
		/// The property keeps the spelling ReasonUnMach, matching its field, so anything binding by
		/// property name must use that exact spelling.
		/// </summary>
		public string ReasonUnMach
		{
			get { return _reasonunmach; }
			set { _reasonunmach = value; }
		}

		/// <summary>
		/// Starts at -1, like the other integer ids, until the row is given its commission id.
		/// </summary>
		public Int32 DealerCommissionID
		{
			get { return _dealercommissionid; }
			set { _dealercommissionid = value; }
		}

		public int? UnifiedContractItem
		{
			get { return _unifiedcontractitem; }
			set { _unifiedcontractitem = value; }
		}

		public string Processed
		{
			get { return _processed; }
			set { _processed = value; }
		}

		#endregion

	}
}
