using System;

namespace MelreVex.Wireless.Business.Entities.Product
{

	/// <summary>
	/// A feature that products and plans can have (the feature list).
	/// </summary>
	[Serializable]
	public class ProductFeature : BusinessBase.Entity
	{

		public ProductFeature()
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

		public int Index
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("Index")); }
			set { SetValue("Index", value); }
		}

		public bool Checked
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<bool>(GetValue("Checked")); }
			set { SetValue("Checked", value); }
		}

		public bool IsActive
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<bool>(GetValue("IsActive")); }
			set { SetValue("IsActive", value); }
		}

	}
}
