using System;

namespace MelreVex.Wireless.Business
{

	/// <summary>
	/// An employee who signs in to the client: login, role, personal data, home and default stores, pay and time-off settings.
	/// </summary>
	[Serializable]
	public class User : BusinessBase.Entity
	{

		public User()
		{
		}

		public int ID
		{
			get { return EntityValue.As<int>(GetValue("ID")); }
			set { SetValue("ID", value); }
		}

		/// <summary>
		/// The login name.
		/// </summary>
		public string Name
		{
			get { return (string)GetValue("Name"); }
			set { SetValue("Name", value); }
		}

		public bool Active
		{
			get { return EntityValue.As<bool>(GetValue("Active")); }
			set { SetValue("Active", value); }
		}

		public string Role
		{
			get { return (string)GetValue("Role"); }
			set { SetValue("Role", value); }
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

		public string UserMI
		{
			get { return (string)GetValue("UserMI"); }
			set { SetValue("UserMI", value); }
		}

		public string FullName
		{
			get { return (string)GetValue("FullName"); }
			set { SetValue("FullName", value); }
		}

		public object UserDOB
		{
			get { return GetValue("UserDOB"); }
			set { SetValue("UserDOB", value); }
		}

		public string UserSSN
		{
			get { return (string)GetValue("UserSSN"); }
			set { SetValue("UserSSN", value); }
		}

		/// <summary>
		/// 1 male, 0 female.
		/// </summary>
		public int Gender
		{
			get { return EntityValue.As<int>(GetValue("Gender")); }
			set { SetValue("Gender", value); }
		}

		public string email
		{
			get { return (string)GetValue("email"); }
			set { SetValue("email", value); }
		}

		public string HomePhone
		{
			get { return (string)GetValue("HomePhone"); }
			set { SetValue("HomePhone", value); }
		}

		public string AdditionalPhone
		{
			get { return (string)GetValue("AdditionalPhone"); }
			set { SetValue("AdditionalPhone", value); }
		}

		public string Address1
		{
			get { return (string)GetValue("Address1"); }
			set { SetValue("Address1", value); }
		}

		public string Address2
		{
			get { return (string)GetValue("Address2"); }
			set { SetValue("Address2", value); }
		}

		public string City
		{
			get { return (string)GetValue("City"); }
			set { SetValue("City", value); }
		}

		public string State
		{
			get { return (string)GetValue("State"); }
			set { SetValue("State", value); }
		}

		public string Zip
		{
			get { return (string)GetValue("Zip"); }
			set { SetValue("Zip", value); }
		}

		public string DrLicenseNum
		{
			get { return (string)GetValue("DrLicenseNum"); }
			set { SetValue("DrLicenseNum", value); }
		}

		public string DrLicenseState
		{
			get { return (string)GetValue("DrLicenseState"); }
			set { SetValue("DrLicenseState", value); }
		}

		public int DefaultStore
		{
			get { return EntityValue.As<int>(GetValue("DefaultStore")); }
			set { SetValue("DefaultStore", value); }
		}

		public int HomeStore
		{
			get { return EntityValue.As<int>(GetValue("HomeStore")); }
			set { SetValue("HomeStore", value); }
		}

		/// <summary>
		/// The stores the user may work in.
		/// </summary>
		public string AvailableStores
		{
			get { return (string)GetValue("AvailableStores"); }
			set { SetValue("AvailableStores", value); }
		}

		public int UserLanguage
		{
			get { return EntityValue.As<int>(GetValue("UserLanguage")); }
			set { SetValue("UserLanguage", value); }
		}

		/// <summary>
		/// -1 when none.
		/// </summary>
		public int BusinessGroupID
		{
			get { return EntityValue.As<int>(GetValue("BusinessGroupID")); }
			set { SetValue("BusinessGroupID", value); }
		}

		/// <summary>
		/// -1 when none.
		/// </summary>
		public int DiscountGroupID
		{
			get { return EntityValue.As<int>(GetValue("DiscountGroupID")); }
			set { SetValue("DiscountGroupID", value); }
		}

		/// <summary>
		/// DBNull when none.
		/// </summary>
		public object SaleCommissionProfileID
		{
			get { return GetValue("SaleCommissionProfileID"); }
			set { SetValue("SaleCommissionProfileID", value); }
		}

		/// <summary>
		/// The hire date as yyyy-MM-ddTHH:mm:ss.
		/// </summary>
		public string EmployeedSince
		{
			get { return (string)GetValue("EmployeedSince"); }
			set { SetValue("EmployeedSince", value); }
		}

		/// <summary>
		/// 1 full time, 0 part time.
		/// </summary>
		public int EmploymentStatus
		{
			get { return EntityValue.As<int>(GetValue("EmploymentStatus")); }
			set { SetValue("EmploymentStatus", value); }
		}

		public int NormalHours
		{
			get { return EntityValue.As<int>(GetValue("NormalHours")); }
			set { SetValue("NormalHours", value); }
		}

		public int OvertimeHours
		{
			get { return EntityValue.As<int>(GetValue("OvertimeHours")); }
			set { SetValue("OvertimeHours", value); }
		}

		public int AdditionalHours
		{
			get { return EntityValue.As<int>(GetValue("AdditionalHours")); }
			set { SetValue("AdditionalHours", value); }
		}

		public decimal RegularRate
		{
			get { return EntityValue.As<decimal>(GetValue("RegularRate")); }
			set { SetValue("RegularRate", value); }
		}

		public decimal OvertimeRate
		{
			get { return EntityValue.As<decimal>(GetValue("OvertimeRate")); }
			set { SetValue("OvertimeRate", value); }
		}

		public int SickDays
		{
			get { return EntityValue.As<int>(GetValue("SickDays")); }
			set { SetValue("SickDays", value); }
		}

		public int SickDaysPaid
		{
			get { return EntityValue.As<int>(GetValue("SickDaysPaid")); }
			set { SetValue("SickDaysPaid", value); }
		}

		public int PersonalDays
		{
			get { return EntityValue.As<int>(GetValue("PersonalDays")); }
			set { SetValue("PersonalDays", value); }
		}

		public int PersonalDaysPaid
		{
			get { return EntityValue.As<int>(GetValue("PersonalDaysPaid")); }
			set { SetValue("PersonalDaysPaid", value); }
		}

		public int VocationDays
		{
			get { return EntityValue.As<int>(GetValue("VocationDays")); }
			set { SetValue("VocationDays", value); }
		}

		public int VocationDaysPaid
		{
			get { return EntityValue.As<int>(GetValue("VocationDaysPaid")); }
			set { SetValue("VocationDaysPaid", value); }
		}

		public string SwipeCardData
		{
			get { return (string)GetValue("SwipeCardData"); }
			set { SetValue("SwipeCardData", value); }
		}

		public string TMODealerCode
		{
			get { return (string)GetValue("TMODealerCode"); }
			set { SetValue("TMODealerCode", value); }
		}

		public string TMOPOSOperatorID
		{
			get { return (string)GetValue("TMOPOSOperatorID"); }
			set { SetValue("TMOPOSOperatorID", value); }
		}

		/// <summary>
		/// The user who created this one.
		/// </summary>
		public string CreatedUser
		{
			get { return (string)GetValue("CreatedUser"); }
			set { SetValue("CreatedUser", value); }
		}

		/// <summary>
		/// Reads a value of the user by name; null when it was never set.
		/// </summary>
		public new object GetValue(string valueName)
		{
			return base.GetValue(valueName);
		}

	}
}
