/*
 * Declares the cash register's page identifiers and a pager contract that makes one Windows Forms
 * user control the active page.
 */
using System.Windows.Forms;

namespace MelreVex.Wireless.Client.Sales
{
	#region Interfaces
	
	public enum POSPages
	{
		OpenPOSPage,
		ModePOSChooserPage,
		SaleChooserPage,
		ReturnModePage,
		MaintenanceModePage,
		CustomerChoosePage,
		LookupChoosePage,
		HelpChoosePage,
		MainPOSPage,
		CouponChoosePage
	}

    interface ICashRegisterFormPager
	{
        void SetActivePage(UserControl control);
    }

	#endregion
}
