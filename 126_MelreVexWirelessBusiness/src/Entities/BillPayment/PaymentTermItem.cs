using System;

namespace MelreVex.Wireless.Business.Entities.BillPayment
{

	/// <summary>
	/// A payment term of the purchase documents.
	/// </summary>
	[Serializable]
	public class PaymentTermItem : BusinessBase.Entity
	{

		public PaymentTermItem()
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

		public string BAN
		{
			get { return (string)GetValue("BAN"); }
			set { SetValue("BAN", value); }
		}

		public string Name
		{
			get { return (string)GetValue("Name"); }
			set { SetValue("Name", value); }
		}

		public bool IsInactive
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<bool>(GetValue("IsInactive")); }
			set { SetValue("IsInactive", value); }
		}

		public bool IsReturnable
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<bool>(GetValue("IsReturnable")); }
			set { SetValue("IsReturnable", value); }
		}

	}
}
