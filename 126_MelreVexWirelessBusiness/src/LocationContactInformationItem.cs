using System;

namespace MelreVex.Wireless.Business
{

	/// <summary>
	/// A phone, fax, e-mail or other contact of a location.
	/// </summary>
	[Serializable]
	public class LocationContactInformationItem : BusinessBase.Entity
	{

		public LocationContactInformationItem()
		{
		}

		/// <summary>
		/// Positive once saved; new contacts carry a negative temporary id.
		/// </summary>
		public int ID
		{
			get { return EntityValue.As<int>(GetValue("ID")); }
			set { SetValue("ID", value); }
		}

		public Guid ID_GUID
		{
			get { return EntityValue.As<Guid>(GetValue("ID_GUID")); }
			set { SetValue("ID_GUID", value); }
		}

		public int LocationID
		{
			get { return EntityValue.As<int>(GetValue("LocationID")); }
			set { SetValue("LocationID", value); }
		}

		/// <summary>
		/// The kind of contact (DictContactInformationTypeItem); 0 while not chosen.
		/// </summary>
		public int ContactTypeID
		{
			get { return EntityValue.As<int>(GetValue("ContactTypeID")); }
			set { SetValue("ContactTypeID", value); }
		}

		public string ContactInformation
		{
			get { return (string)GetValue("ContactInformation"); }
			set { SetValue("ContactInformation", value); }
		}

		public string ContactDescription
		{
			get { return (string)GetValue("ContactDescription"); }
			set { SetValue("ContactDescription", value); }
		}

		public bool Active
		{
			get { return EntityValue.As<bool>(GetValue("Active")); }
			set { SetValue("Active", value); }
		}

		/// <summary>
		/// Whether neither the kind nor the contact is entered.
		/// </summary>
		public bool IsEmpty
		{
			get { return ContactTypeID == 0 && string.IsNullOrEmpty(ContactInformation); }
		}

		/// <summary>
		/// Whether both the kind and the contact are entered.
		/// </summary>
		public bool IsCompleted
		{
			get { return ContactTypeID != 0 && !string.IsNullOrEmpty(ContactInformation); }
		}

	}
}
