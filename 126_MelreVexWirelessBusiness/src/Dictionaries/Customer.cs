using System;

namespace MelreVex.Wireless.Business.Dictionaries
{

	/// <summary>
	/// A customer (account) of the company as the customer list and the register read it.
	/// </summary>
	[Serializable]
	public class Customer : BusinessBase.Entity
	{

		static Customer()
		{
			RegisterAssociation(typeof(Customer), "CUSTOMER-PRECASHNUMBERS", typeof(PreCashAccountNumbers), "Customer");
		}

		public Customer()
		{
		}

		public int CustomerID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("CustomerID")); }
			set { SetValue("CustomerID", value); }
		}

		public int ID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("ID")); }
			set { SetValue("ID", value); }
		}

		public string AccountType
		{
			get { return (string)GetValue("AccountType"); }
			set { SetValue("AccountType", value); }
		}

		public string FirstName
		{
			get { return (string)GetValue("FirstName"); }
			set { SetValue("FirstName", value); }
		}

		public string LastName
		{
			get { return (string)GetValue("LastName"); }
			set { SetValue("LastName", value); }
		}

		public string MI
		{
			get { return (string)GetValue("MI"); }
			set { SetValue("MI", value); }
		}

		public string CompanyName
		{
			get { return (string)GetValue("CompanyName"); }
			set { SetValue("CompanyName", value); }
		}

		public string SSN
		{
			get { return (string)GetValue("SSN"); }
			set { SetValue("SSN", value); }
		}

		public string PrimaryPhone
		{
			get { return (string)GetValue("PrimaryPhone"); }
			set { SetValue("PrimaryPhone", value); }
		}

		public string HomePhone
		{
			get { return (string)GetValue("HomePhone"); }
			set { SetValue("HomePhone", value); }
		}

		public string WorkPhone
		{
			get { return (string)GetValue("WorkPhone"); }
			set { SetValue("WorkPhone", value); }
		}

		public string BusinessPhone
		{
			get { return (string)GetValue("BusinessPhone"); }
			set { SetValue("BusinessPhone", value); }
		}

		public string Fax
		{
			get { return (string)GetValue("Fax"); }
			set { SetValue("Fax", value); }
		}

		public string Email
		{
			get { return (string)GetValue("Email"); }
			set { SetValue("Email", value); }
		}

		public string AddressStreetOne
		{
			get { return (string)GetValue("AddressStreetOne"); }
			set { SetValue("AddressStreetOne", value); }
		}

		public string AddressStreetTwo
		{
			get { return (string)GetValue("AddressStreetTwo"); }
			set { SetValue("AddressStreetTwo", value); }
		}

		public string AddressCity
		{
			get { return (string)GetValue("AddressCity"); }
			set { SetValue("AddressCity", value); }
		}

		public string AddressState
		{
			get { return (string)GetValue("AddressState"); }
			set { SetValue("AddressState", value); }
		}

		public string AddressZip
		{
			get { return (string)GetValue("AddressZip"); }
			set { SetValue("AddressZip", value); }
		}

		// The shipping address reads as empty when none is kept (the register compares its text).
		public string ShippingAddressStreetOne
		{
			get { return Convert.ToString(GetValue("ShippingAddressStreetOne")); }
			set { SetValue("ShippingAddressStreetOne", value); }
		}

		public string ShippingAddressStreetTwo
		{
			get { return (string)GetValue("ShippingAddressStreetTwo"); }
			set { SetValue("ShippingAddressStreetTwo", value); }
		}

		public string ShippingAddressCity
		{
			get { return Convert.ToString(GetValue("ShippingAddressCity")); }
			set { SetValue("ShippingAddressCity", value); }
		}

		public string ShippingAddressState
		{
			get { return Convert.ToString(GetValue("ShippingAddressState")); }
			set { SetValue("ShippingAddressState", value); }
		}

		public string ShippingAddressZip
		{
			get { return Convert.ToString(GetValue("ShippingAddressZip")); }
			set { SetValue("ShippingAddressZip", value); }
		}

		public string DriverLicenseNumber
		{
			get { return (string)GetValue("DriverLicenseNumber"); }
			set { SetValue("DriverLicenseNumber", value); }
		}

		public string DriverLicenseState
		{
			get { return (string)GetValue("DriverLicenseState"); }
			set { SetValue("DriverLicenseState", value); }
		}

		public string Notes
		{
			get { return (string)GetValue("Notes"); }
			set { SetValue("Notes", value); }
		}

		public string DandBNumber
		{
			get { return (string)GetValue("DandBNumber"); }
			set { SetValue("DandBNumber", value); }
		}

		public string Password
		{
			get { return (string)GetValue("Password"); }
			set { SetValue("Password", value); }
		}

		public string ReferenceNumber
		{
			get { return (string)GetValue("ReferenceNumber"); }
			set { SetValue("ReferenceNumber", value); }
		}

		public string PAN
		{
			get { return (string)GetValue("PAN"); }
			set { SetValue("PAN", value); }
		}

		/// <summary>
		/// The date of birth, or DBNull when unknown.
		/// </summary>
		public object DOB
		{
			get { return GetValue("DOB"); }
			set { SetValue("DOB", value); }
		}

		/// <summary>
		/// The credit limit, or DBNull when none.
		/// </summary>
		public object CreditLimit
		{
			get { return GetValue("CreditLimit"); }
			set { SetValue("CreditLimit", value); }
		}

		/// <summary>
		/// Whether checks are accepted from the customer, or DBNull when not set.
		/// </summary>
		public object AcceptCheck
		{
			get { return GetValue("AcceptCheck"); }
			set { SetValue("AcceptCheck", value); }
		}

		/// <summary>
		/// The referral the customer came by, or empty when none.
		/// </summary>
		public object ReferralID
		{
			get { return GetValue("ReferralID"); }
			set { SetValue("ReferralID", value); }
		}

		/// <summary>
		/// True for a tax-exempt customer.
		/// </summary>
		public bool IsNotTax
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<bool>(GetValue("IsNotTax")); }
			set { SetValue("IsNotTax", value); }
		}

		public int CustomerBillingTypesID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("CustomerBillingTypesID")); }
			set { SetValue("CustomerBillingTypesID", value); }
		}

		public int indexId
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("indexId")); }
			set { SetValue("indexId", value); }
		}

		private BusinessBase.FLCollection _preCashAccountNumbers;

		/// <summary>
		/// The PreCashAccountNumbers entities of this one, created empty on first use.
		/// </summary>
		public BusinessBase.FLCollection PreCashAccountNumbers
		{
			get
			{
				if (_preCashAccountNumbers == null)
				{
					_preCashAccountNumbers = new BusinessBase.FLCollection(typeof(PreCashAccountNumbers));
					_preCashAccountNumbers.Owner = this;
				}
				return _preCashAccountNumbers;
			}
		}

		/// <summary>
		/// A customer is identified by its CustomerID.
		/// </summary>
		public override object PrimaryKey
		{
			get { return CustomerID; }
		}

		/// <summary>
		/// The name shown for the customer: the company for a business account ("B"),
		/// otherwise first and last name; the value set explicitly wins.
		/// </summary>
		public string DisplayName
		{
			get
			{
				string name = (string)GetValue("DisplayName");
				if (!string.IsNullOrEmpty(name))
					return name;
				if (AccountType == "B" && !string.IsNullOrEmpty(CompanyName))
					return CompanyName;
				return ((FirstName ?? string.Empty) + " " + (LastName ?? string.Empty)).Trim();
			}
			set { SetValue("DisplayName", value); }
		}

	}
}
