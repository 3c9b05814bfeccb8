/*
 * Area-scoped product settings for phone and accessory choosers, vendor prices, tax checks,
 * duplicates and labels.
 */
using cfg.core;

namespace wireless.configuration
{
	/// <summary>
	/// <----Product------>
	/// </summary>
	[ConfigurationParameter(Scope = ScopeType.Area)]
	public class Product
	{
		/// <summary>
		/// The "Y" and "N" values used by the string yes/no settings.
		/// </summary>
		public const string Yes = "Y";
		public const string No = "N";

		public int Phone_PhoneChooser = 0;
		public int Accessories_PhoneChooser = 0;
		public bool MasterAgentSolution = false;
		public string UpdateVendorPrice = string.Empty;
		public bool EnableTaxCheck = false;
		/// <summary>
		/// Starts empty, which matches neither Yes nor No, while AllowDuplicateProductUPC starts at
		/// No.
		/// </summary>
		public string AllowDuplicateAliases = string.Empty;
		public string AllowDuplicateProductUPC = Product.No;
		public string ProductLabel = string.Empty;
		public string ProductForeignLabel = string.Empty;

		/// <summary>
		/// Display strings for the chooser sources; the chooser fields themselves are integers, and
		/// no mapping between the two is defined here.
		/// </summary>
		public class PhoneChooserCode
		{
			public const string AllProductPhone = "All product catalog phones";
			public const string FromLocationPhone = "Phones from location stock";
			public const string FromCompanyPhone = "Phones from company stock";
			public const string AllAccessories = "All suggested accessories";
			public const string FromLocationAccessories = "Accessories from location stock";
			public const string FromCompanyAccessories = "Accessories from company stock";
		}
	}
}
