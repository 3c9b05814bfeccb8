using System;

namespace MelreVex.Wireless.Business.Entities.Product
{

	/// <summary>
	/// A feature (from the feature list) given to a catalog product.
	/// </summary>
	[Serializable]
	public class ProductFeatures : BusinessBase.Entity
	{

		public ProductFeatures()
		{
		}

		public int ID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("ID")); }
			set { SetValue("ID", value); }
		}

		/// <summary>
		/// The product that has the feature.
		/// </summary>
		public BusinessBase.ForeignKey ProductID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<BusinessBase.ForeignKey>(GetValue("ProductID")); }
			set { SetValue("ProductID", value); }
		}

		public int FeatureID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("FeatureID")); }
			set { SetValue("FeatureID", value); }
		}

		public string FeatureName
		{
			get { return (string)GetValue("FeatureName"); }
			set { SetValue("FeatureName", value); }
		}

		public decimal Rate
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<decimal>(GetValue("Rate")); }
			set { SetValue("Rate", value); }
		}

		public bool IsChecked
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<bool>(GetValue("IsChecked")); }
			set { SetValue("IsChecked", value); }
		}

	}
}
