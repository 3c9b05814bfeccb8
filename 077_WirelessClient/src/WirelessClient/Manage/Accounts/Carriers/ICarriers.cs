using AxSHDocVw;

namespace WirelessClient.Manage.Accounts.Carriers
{
	/// <summary>
	/// A carrier's web site driven from the customer credit-check window: opens the carrier's
	/// home page, fills its forms from the customer screen and creates the activation.
	/// </summary>
	public interface ICarriers
	{
		/// <summary>Opens the carrier's home (login) page in the browser.</summary>
		void GotoHomePage();

		/// <summary>Fills the page now shown with the customer's data.</summary>
		void AutoFill();

		/// <summary>Creates the activation from what the carrier's pages returned.</summary>
		void CreateActivation();

		/// <summary>Called when the browser finished loading a page.</summary>
		void OnNavigationComplete(object sender, DWebBrowserEvents2_DocumentCompleteEvent e);

		/// <summary>Called when the page opens a new window.</summary>
		void OnNewWindow2(object sender, DWebBrowserEvents2_NewWindow2Event e);
	}
}
