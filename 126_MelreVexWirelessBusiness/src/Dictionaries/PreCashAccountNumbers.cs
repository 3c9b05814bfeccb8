using System;

namespace MelreVex.Wireless.Business.Dictionaries
{

	/// <summary>
	/// A PreCash account number of a customer.
	/// </summary>
	[Serializable]
	public class PreCashAccountNumbers : BusinessBase.Entity
	{

		public PreCashAccountNumbers()
		{
		}

		public int ID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("ID")); }
			set { SetValue("ID", value); }
		}

		public string Number
		{
			get { return (string)GetValue("Number"); }
			set { SetValue("Number", value); }
		}

		/// <summary>
		/// The ID of the customer the number belongs to.
		/// </summary>
		public BusinessBase.ForeignKey Customer
		{
			get { return (BusinessBase.ForeignKey)GetValue("Customer"); }
			set { SetValue("Customer", value); }
		}

	}
}
