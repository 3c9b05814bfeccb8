/*
 * Gives the customer-list grid services typed access to their host page; the property is null when
 * the page is some other type.
 */
using ValnoLia.Client.CRM.FilterScreen;
using ValnoLia.CRM.Contract;
using ValnoLia.Documents.UI;
using Infragistics.Win.UltraWinGrid;


namespace ValnoLia.Client.CRM.MainScreen
{
    internal class CustomerListServiceBase : ServiceBaseWizard
    {
	    public CustomerListsPage Page {
		    get { return base.Page as CustomerListsPage; }
	    }
    }
}
