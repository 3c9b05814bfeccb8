using System;

namespace MelreVex.Wireless.Business
{

	/// <summary>
	/// A kind of contact information (phone, fax, e-mail ...).
	/// </summary>
	[Serializable]
	public class DictContactInformationTypeItem : BusinessBase.Entity
	{

		public DictContactInformationTypeItem()
		{
		}

		public int ID
		{
			get { return EntityValue.As<int>(GetValue("ID")); }
			set { SetValue("ID", value); }
		}

		public string Name
		{
			get { return (string)GetValue("Name"); }
			set { SetValue("Name", value); }
		}


	}
}
