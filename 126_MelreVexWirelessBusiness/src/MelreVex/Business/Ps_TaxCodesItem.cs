using System;

namespace MelreVex.Business
{

	/// <summary>
	/// A tax code of the catalog (ps_TaxCodes).
	/// </summary>
	[Serializable]
	public class Ps_TaxCodesItem : BusinessBase.Entity
	{

		public Ps_TaxCodesItem()
		{
		}

		public int ID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("ID")); }
			set { SetValue("ID", value); }
		}

		public string TaxShortName
		{
			get { return (string)GetValue("TaxShortName"); }
			set { SetValue("TaxShortName", value); }
		}

		public string Active
		{
			get { return (string)GetValue("Active"); }
			set { SetValue("Active", value); }
		}

		public string CurrentUserName
		{
			get { return (string)GetValue("CurrentUserName"); }
			set { SetValue("CurrentUserName", value); }
		}

	}
}
