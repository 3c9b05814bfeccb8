using System;

namespace ValnoLia.Client.Helpers.ClientService
{

	/// <summary>
	/// An entry of the business address book (vendors, shippers and other partners), keyed by its
	/// BAN; an item with no fields set queries every entry.
	/// </summary>
	[Serializable]
	public class BusinessAddressBookItem : BusinessBase.Entity
	{

		public BusinessAddressBookItem()
		{
		}

		/// <summary>
		/// The business account number, the entry's key.
		/// </summary>
		public int BAN
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("BAN")); }
			set { SetValue("BAN", value); }
		}

		/// <summary>
		/// The business's reference number in its own system (used in notification routing keys).
		/// </summary>
		public string ReferenceNum
		{
			get { return (string)GetValue("ReferenceNum"); }
			set { SetValue("ReferenceNum", value); }
		}

	}
}
