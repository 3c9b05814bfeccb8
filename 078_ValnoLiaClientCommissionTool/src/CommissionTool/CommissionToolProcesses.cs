/*
 * Opens the commission tool form, or brings forward one that is already open. It refuses to open,
 * with a warning, when commission management from file is enabled and the pricing mode is "NEW".
 * Otherwise it shows a new form and, through reflection, creates a phone filter manager and a
 * store filter manager from the ValnoLia.Client.ActivatedPhone assembly. The form's search, modify
 * and location-filter events are then bound to those managers' methods.
 */
using System;
using System.Windows.Forms;
using ValnoLia.Client;
using ValnoLia.Contract.ActivatedPhone;

namespace ValnoLia.Client.CommissionTool.CommissionTool
{
    public class CommissionToolProcesses
    {
        public CommissionToolProcesses()
        {
        }

        public void ShowCommissionTool()
        {
            // The main form's MDI children are scanned. The first CommissionTool found is brought
            // to the front and set back to Normal, which also restores it if it was minimized, and
            // no second instance is created.
            foreach (System.Windows.Forms.Form createdForm in WirelessClient.ApplicationClient._MainForm.MdiChildren)
            {
                if (createdForm is CommissionTool)
                {
                    createdForm.BringToFront();
                    createdForm.WindowState = System.Windows.Forms.FormWindowState.Normal;
                    return;
                }
            }

            string PricingMode = (string)MelreVex.Wireless.Client.Config.GetConfigurationParameter("ActivatedPhone.PricingMode");
            // ToUpper makes the mode check case-insensitive, so "new" or "New" also blocks
            // opening.
            bool IsInvalidPricingMode = ((bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Administration.IsCommissionManagementFromFile") && PricingMode.ToUpper() == "NEW");
            if (IsInvalidPricingMode)
            {
                System.String message = MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.MessageInvalidModNewOld);
                System.Windows.Forms.MessageBox.Show(message, MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }

            // The form is shown before the managers exist, so its events get their handlers only
            // after Show returns.
            CommissionTool commissionTool = new CommissionTool();
            commissionTool.Show();
            IActivatedPhoneFilter filter = commissionTool;

            // The type is resolved by assembly-qualified name at run time. If it cannot be found,
            // Type.GetType returns null and the CreateInstance call below throws.
            Type activatedPhoneManagerType = Type.GetType("ValnoLia.Client.ActivatedPhone.ActivatedPhoneFilterManager, ValnoLia.Client.ActivatedPhone");
            activatedPhoneManager = Activator.CreateInstance(activatedPhoneManagerType, new object[] { filter });
            // CreateDelegate binds the manager's public StartSearch to this instance. Its
            // signature must match the StartSearch delegate type, or CreateDelegate throws.
            filter.OnStartSearch += Delegate.CreateDelegate(typeof(StartSearch), activatedPhoneManager, activatedPhoneManagerType.GetMethod("StartSearch")) as StartSearch;
            filter.OnModify += Delegate.CreateDelegate(typeof(Modify), activatedPhoneManager, activatedPhoneManagerType.GetMethod("Modify")) as Modify;

            IStoreFilter storeFilter = commissionTool;
            //storeManager instances
            Type storeFilterManagerType = Type.GetType("ValnoLia.Client.ActivatedPhone.StoreFilterManager, ValnoLia.Client.ActivatedPhone");
            // The store manager is given the same form object, passed through its
            // IActivatedPhoneFilter reference.
            storeManager = Activator.CreateInstance(storeFilterManagerType, new object[] { filter });
            storeFilter.OnStartFilterLocation += Delegate.CreateDelegate(typeof(StartFilterLocation), storeManager, storeFilterManagerType.GetMethod("StartFilterLocation")) as StartFilterLocation;

        }

        /// <summary>
        /// These are typed as object because the manager types are only known through reflection.
        /// </summary>
        private object activatedPhoneManager;
        private object storeManager;
    }
}
