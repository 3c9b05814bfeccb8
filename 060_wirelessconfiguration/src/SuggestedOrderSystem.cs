/*
 * Machine-scoped suggested order settings, with string codes and display texts for the default
 * vendor and the vendor list.
 */
using cfg.core;

namespace wireless.configuration
{
	[ConfigurationParameter(Scope = ScopeType.Machine)]
	public class SuggestedOrderSystem
	{
		public class SOSDefaultVendor
		{
			/// <summary>
			/// The stored codes have no spaces; the _TEXT constants are their display wordings.
			/// </summary>
			public const string Primary = "PrimaryVendor";
			public const string Last = "LastReceivedVendor";
			public const string Blank = "BlankVendor";
			public const string Primary_TEXT = "Primary Vendor";
			public const string Last_TEXT = "Last Received Vendor";
			public const string Blank_TEXT = "Leave Blank";
		}

		public class SOSSuggestedVendorList
		{
			public const string ProductVendorList = "ProductVendorList";
			public const string FullVendorList = "FullVendorList";
			public const string ProductVendorList_TEXT = "Product Vendor List (only vendors that are in vendor tab for this product)";
			public const string FullVendorList_TEXT = "Full Vendor List (all vendors)";
		}

		public bool AutoOrderSystem = false;
		public bool AutoOrderPaiment = false;
		/// <summary>
		/// Starts as a blank vendor.
		/// </summary>
		public string DefaultVendor = SOSDefaultVendor.Blank;
		/// <summary>
		/// Starts with the full vendor list.
		/// </summary>
		public string SuggestedVendorList = SOSSuggestedVendorList.FullVendorList;
		/// <summary>
		/// A yes/no kept as a string, "No" by default.
		/// </summary>
		public string GenerateRequestsAsDraft = "No";
	}
}
