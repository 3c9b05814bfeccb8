using System;

namespace MelreVex.Wireless.Business
{

	/// <summary>
	/// A store as the store list reads it.
	/// </summary>
	[Serializable]
	public class Stores_infoItem : BusinessBase.Entity
	{

		public Stores_infoItem()
		{
		}

		public int ID
		{
			get { return EntityValue.As<int>(GetValue("ID")); }
			set { SetValue("ID", value); }
		}


	}
}
