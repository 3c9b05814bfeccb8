using System;

namespace MelreVex.Wireless.Business.Dictionaries
{

	/// <summary>
	/// A vendor the company buys from.
	/// </summary>
	[Serializable]
	public class Vendor : BusinessBase.Entity
	{

		public Vendor()
		{
		}

		public int ID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("ID")); }
			set { SetValue("ID", value); }
		}

		public int LastVersionID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("LastVersionID")); }
			set { SetValue("LastVersionID", value); }
		}

		public int BAN
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("BAN")); }
			set { SetValue("BAN", value); }
		}

		/// <summary>
		/// The vendor's reference number in its own catalog service.
		/// </summary>
		public string ReferenceNum
		{
			get { return (string)GetValue("ReferenceNum"); }
			set { SetValue("ReferenceNum", value); }
		}

		public string ShortName
		{
			get { return (string)GetValue("ShortName"); }
			set { SetValue("ShortName", value); }
		}

		public string LegalName
		{
			get { return (string)GetValue("LegalName"); }
			set { SetValue("LegalName", value); }
		}

		public string Address
		{
			get { return (string)GetValue("Address"); }
			set { SetValue("Address", value); }
		}

		public string Active
		{
			get { return (string)GetValue("Active"); }
			set { SetValue("Active", value); }
		}

		public bool IsReturnable
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<bool>(GetValue("IsReturnable")); }
			set { SetValue("IsReturnable", value); }
		}

		public bool IsElectronic
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<bool>(GetValue("IsElectronic")); }
			set { SetValue("IsElectronic", value); }
		}

	}
}
