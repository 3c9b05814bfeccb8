/*
 * Declares a hook that is given an accounts page with its combo ArrayList and details TabControl,
 * plus a query on scanned grid columns and a flag for scanned reference visibility.
 */
using System.Collections;
using System.Windows.Forms;

namespace ValnoLia.Contract.Extensions.Wireless.UIP.Accounts 
{
    public interface IAccountsManagerExtension
    {
        void Adaptation(IAccountsManager page);
        bool IsScannedGridColumnFilteredOut(string column);
        bool IsScannedReferenceVisible { get; }
    }

    public interface IAccountsManager
    {
        ArrayList ComboSources { get; }
        TabControl DetailsTab { get; }
    }
}
