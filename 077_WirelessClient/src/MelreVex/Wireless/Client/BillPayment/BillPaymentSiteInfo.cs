using System;

namespace MelreVex.Wireless.Client.BillPayment
{
	/// <summary>
	/// The bill payment site settings saved for a store, as the BillPaymentSiteInfoReader DAC
	/// returns them: the site's address and the store's login and password there.
	/// </summary>
	[Serializable]
	public class BillPaymentSiteInfo
	{
		/// <summary>The site's address; empty to use the service's default address.</summary>
		public string SiteURL { get; set; }

		/// <summary>The store's login on the site.</summary>
		public string UserID { get; set; }

		/// <summary>The store's password on the site.</summary>
		public string Password { get; set; }
	}
}
