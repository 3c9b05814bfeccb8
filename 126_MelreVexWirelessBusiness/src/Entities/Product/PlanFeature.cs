using System;

namespace MelreVex.Wireless.Business.Entities.Product
{

	/// <summary>
	/// A feature that service plans can have (the plan feature list).
	/// </summary>
	[Serializable]
	public class PlanFeature : BusinessBase.Entity
	{

		public PlanFeature()
		{
		}

		public int ID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("ID")); }
			set { SetValue("ID", value); }
		}

		public string Name
		{
			get { return (string)GetValue("Name"); }
			set { SetValue("Name", value); }
		}

		public bool IsActive
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<bool>(GetValue("IsActive")); }
			set { SetValue("IsActive", value); }
		}

	}
}
