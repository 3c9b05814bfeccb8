/*
 * Fills Infragistics combo editors with id and caption pairs. Carriers come as the active carriers
 * from the service plan manager. Stores come as the user's available stores, listed after an
 * "<All>" entry with id -1. Both setup methods clear the list first and then select the first
 * item. SelectComboItem picks an item by its id value.
 */
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using Infragistics.Win.UltraWinEditors;
using WirelessClient;
using MelreVex.Wireless.Client;


namespace ValnoLia.Client.CommissionReconciliation.TransactionLoader
{
    public static class UIHelper
    {
        public static void SetupCarriers(UltraComboEditor cb)
        {
            cb.Items.Clear();
            foreach (Carrier carrier in ServicePlanManager.Instance.GetCarriers())
            {
                if (!carrier.IsActive)
                    continue;
                AddComboItem(cb, carrier.Identity, carrier.Name);
            }
  
            // Selects the first active carrier.
            cb.SelectedIndex = 0;
        }

        public static void SetupStores(UltraComboEditor cb)
        {
            cb.Items.Clear();
            // The -1 entry is listed first and selected by default.
            AddComboItem(cb, -1, "<All>");
            var locations = ApplicationClient.Instance.MyPermissionManager.AllUserAvailableStores();
            foreach (wscommon.UserAccessControl.Location loc in locations)
            {
                AddComboItem(cb, loc.ID, loc.NickName);
            }
          
            cb.SelectedIndex = 0;
        }

        public static void AddComboItem(UltraComboEditor cb, int id, string caption)
        {
            cb.Items.Add(id, caption);
        }

        public static void SelectComboItem(UltraComboEditor cb, int id)
        {
            if (cb.Items.Count == 0)
                return;
            // When no item's value matches id, the first item stays selected. For example, with
            // ids -1, 5, 7, id 9 selects index 0 and id 7 selects index 2.
            int index = 0;
            for (int i = 0; i < cb.Items.Count; i++)
            {
               
                // DataValue is cast to int, so items must hold int ids, as AddComboItem adds them.
                if ((int)cb.Items[i].DataValue == id)
                {
                    index = i;
                    break;
                }                
            }
            cb.SelectedIndex = index;
        }

    }
}
