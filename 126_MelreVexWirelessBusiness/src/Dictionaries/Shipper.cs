using System;

namespace MelreVex.Wireless.Business.Dictionaries
{

	/// <summary>
	/// A shipper the company ships with.
	/// </summary>
	[Serializable]
	public class Shipper : BusinessBase.Entity
	{

		public Shipper()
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

		public string ShortName
		{
			get { return (string)GetValue("ShortName"); }
			set { SetValue("ShortName", value); }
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

	}
}
