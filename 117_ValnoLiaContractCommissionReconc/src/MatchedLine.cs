/*
 * Holds one row that carries both sides at once. Dealer-style fields include store, expected
 * commission, service date and dealer commission id. Carrier-style fields include action,
 * reactivation date, carrier note, carrier payment amount and carrier commission id. Each property
 * is a bare get and set over a private field with no checks, so values come back as assigned.
 * Strings start empty, ids at -1, amounts at 0, ServiceDate at DateTime.MinValue, and the cancel
 * and reactivation dates at null.
 */
using System;

namespace ValnoLia.Contract.CommissionReconciliationManager
{
	[Serializable]
	public class MatchedLine
	{
		private string _storename = string.Empty;
		private string _mobilenumber = string.Empty;
		private string _customername = string.Empty;
		private string _commissionitemname = string.Empty;
		private Int32 _commissiontypeid = -1;
		private string _commissiontypename = string.Empty;
		/// <summary>
		/// Amount fields start at 0. None of them, Balance included, is derived from the others in
		/// this class, so callers fill each one.
		/// </summary>
		private decimal _expectedcommissionvalue = 0;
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
		/// ServiceDate is non-nullable, so an unset service date reads DateTime.MinValue, while the
		/// cancel and reactivation dates use null.
		/// </summary>
		private DateTime _servicedate = DateTime.MinValue;
		private string _dealercode = string.Empty;
		private string _accountnumber = string.Empty;
		private string _actionstatus = string.Empty;
		private string _employeename = string.Empty;
		private string _reasonunmach = string.Empty;
		private string _action = string.Empty;
		private decimal _balance = 0;
		private DateTime? _canceldate = null;
		private DateTime? _reactivationdate = null;
		private string _carriernote = string.Empty;
		/// <summary>
		/// MatchedTypeID starts at -1, like the other integer ids, until a match type is assigned.
		/// </summary>
		private Int32 _matchedtypeid = -1;
		/// <summary>
		/// Backs the CurrentPaymentCommissionValue property despite its shorter name;
		/// CarrierPaymentCommissionValue has its own field.
		/// </summary>
		private decimal _paymentcommissionvalue = 0;
		private decimal _carrierpaymentcommissionvalue = 0;
		private string _plandiscrepancy = string.Empty;
		private string _planoptionname = string.Empty;
		/// <summary>
		/// Both commission ids start at -1, so a row can report one side as unset while the other
		/// holds a real id.
		/// </summary>
		private Int32 _carriercommissionid = -1;
		private Int32 _dealercommissionid = -1;

		#region Properties

		/// <summary>
		/// String setters keep null if it is assigned, instead of the empty default.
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
		/// Spelled ReasonUnMach, as in DealerUnmatchedLine, so a binding or copy by property name
		/// must use this spelling.
		/// </summary>
		public string ReasonUnMach
		{
			get { return _reasonunmach; }
			set { _reasonunmach = value; }
		}

		public string Action
		{
			get { return _action; }
			set { _action = value; }
		}

		/// <summary>
		/// Balance is a stored decimal with no sign rule; a negative value is kept as given.
		/// </summary>
		public decimal Balance
		{
			get { return _balance; }
			set { _balance = value; }
		}

		public DateTime? CancelDate
		{
			get { return _canceldate; }
			set { _canceldate = value; }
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

		public Int32 MatchedTypeID
		{
			get { return _matchedtypeid; }
			set { _matchedtypeid = value; }
		}

		public decimal CurrentPaymentCommissionValue
		{
			get { return _paymentcommissionvalue; }
			set { _paymentcommissionvalue = value; }
		}

		public decimal CarrierPaymentCommissionValue
		{
			get { return _carrierpaymentcommissionvalue; }
			set { _carrierpaymentcommissionvalue = value; }
		}

		/// <summary>
		/// PlanDiscrepancy is free text starting empty; no set of allowed values is enforced here.
		/// </summary>
		public string PlanDiscrepancy
		{
			get { return _plandiscrepancy; }
			set { _plandiscrepancy = value; }
		}

		public Int32 CarrierCommissionID
		{
			get { return _carriercommissionid; }
			set { _carriercommissionid = value; }
		}

		public Int32 DealerCommissionID
		{
			get { return _dealercommissionid; }
			set { _dealercommissionid = value; }
		}

		#endregion
	}
}
