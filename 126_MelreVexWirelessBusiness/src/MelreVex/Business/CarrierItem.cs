using System;

namespace MelreVex.Business
{

	/// <summary>
	/// A wireless carrier as the carrier list reads it.
	/// </summary>
	[Serializable]
	public class CarrierItem : BusinessBase.Entity
	{

		public CarrierItem()
		{
		}

		public int ID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("ID")); }
			set { SetValue("ID", value); }
		}

		public string carriername
		{
			get { return (string)GetValue("carriername"); }
			set { SetValue("carriername", value); }
		}

	}
}
