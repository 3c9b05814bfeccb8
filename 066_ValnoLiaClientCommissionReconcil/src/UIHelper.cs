/*
 * Fills Infragistics combo editors whose items each pair an integer id with a caption. Carriers
 * come from ServicePlanManager. Stores come from the permission manager's allowed stores for an
 * item code and follow a leading "Multiple Dealers" entry with id -1.
 */
using Infragistics.Win.UltraWinEditors;
using WirelessClient;
using UserAccessControl = wscommon.UserAccessControl;
using wscommon;
using MelreVex.Wireless.Business2.ServicePlanManagements;

namespace ValnoLia.Client.CommissionReconciliationTransactionLoader
{
    public static class UIHelper
    {
        public static void SetupCarriers(UltraComboEditor cb)
        {
            // Clearing first keeps repeated calls from adding duplicate entries.
            cb.Items.Clear();
            Carrier[] carriers = ServicePlanManager.Instance.GetCarriers();
            foreach (Carrier c in carriers)
                AddComboItem(cb, c.Identity, c.Name);
        }
        public static void SetupStores(UltraComboEditor cb)
        {
            cb.Items.Clear();
            // Added before the stores, so it is the first entry in the list.
            AddComboItem(cb, -1, "Multiple Dealers");
            UserAccessControl.Location[] locations = ApplicationClient.Instance.MyPermissionManager.GetAllowedStoresForItem("M014A003");
            foreach (UserAccessControl.Location loc in locations)
                AddComboItem(cb, loc.ID, loc.NickName);
        }
        public static void AddComboItem(UltraComboEditor cb, int id, string caption)
        {
            cb.Items.Add(id, caption);
        }
    }
}
