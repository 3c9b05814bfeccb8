/*
 * Coordinates several managed groups on one screen and enables each control only if every group
 * that lists it grants access. Adding a group subscribes CheckManagedItemsPermissions to that
 * group's location change, so a store change in any group re-checks all groups. Each check
 * rebuilds tblAllManagedItems from scratch, merges entries by control Name, then writes the merged
 * status to the controls.
 */
using System;
using wscommon.UserAccessControl;
using System.Data;
using System.Windows;
using System.Windows.Forms;

namespace WirelessClient.CommonLibrary.Permissions
{
    public class OnScreenFunctionPermissionManager
    {
        private PermissionManager pManager;
        
        /// <summary>
        /// Scratch table pairing each wrapper with its combined access status; it is refilled on
        /// every check.
        /// </summary>
        private DataTable tblAllManagedItems;
        private System.Collections.ArrayList mGroups = new System.Collections.ArrayList();

        /// <summary>
        /// Reads the ID of the selected row in a store combo bound to a DataTable; the combo must
        /// have a selection.
        /// </summary>
        public static int GetSelectedStoreID(ComboBox cbxUserStores)
        {
            DataRowView drowStore = (DataRowView)cbxUserStores.SelectedItem;
            return Convert.ToInt32(drowStore["ID"]);
        }

        public static string GetSelectedStoreName(ComboBox cbxUserStores)
        {
            DataRowView drowStore = (DataRowView)cbxUserStores.SelectedItem;
            return Convert.ToString(drowStore["NickName"]);
        }

        /// <summary>
        /// True when the selected store ID is 0.
        /// </summary>
        public static bool isSelectedOptionAllStore(ComboBox cbxUserStores)
        {
            if (GetSelectedStoreID(cbxUserStores) == 0)
            {
                return true;
            }

            return false;
        }

        public OnScreenFunctionPermissionManager(PermissionManager p_pManager)
        {
            this.pManager = p_pManager;
            tblAllManagedItems = new DataTable("AllManagedItems");
            tblAllManagedItems.Columns.Add("Control", typeof(ControlWrapper));
            tblAllManagedItems.Columns.Add("Status", typeof(Boolean));
        }

        public void AddManagedGroup(OnScreenFunctionPermissionManagedGroups mGroup)
        {
            mGroups.Add(mGroup);
            // Adding the same group twice lists and subscribes it twice. Nothing is checked until
            // a location changes or CheckManagedItemsPermissions is called.
            mGroup.CurrentLocationChangedEvent += new OnCurrentLocationChangedEventCreater(CheckManagedItemsPermissions);
        }

        public OnScreenFunctionPermissionManagedGroups GetManagedGroup(int index)
        {
            return (OnScreenFunctionPermissionManagedGroups)mGroups[index];
        }

        /// <summary>
        /// Returns the first group whose Name matches exactly, or null if none does.
        /// </summary>
        public OnScreenFunctionPermissionManagedGroups GetManagedGroup(string groupname)
        {
            for (int i = 0; i < mGroups.Count; i++)
            {
                OnScreenFunctionPermissionManagedGroups oGrp = (OnScreenFunctionPermissionManagedGroups)mGroups[i];
                if (oGrp.Name == groupname)
                {
                    return oGrp;
                }
            }

            return null;
        }

        public void CheckManagedItemsPermissions()
        {
            tblAllManagedItems.Clear();
            for (int j = 0; j < mGroups.Count; j++)
            {
                OnScreenFunctionPermissionManagedGroups mGroup = (OnScreenFunctionPermissionManagedGroups)mGroups[j];



                foreach (DataRow drowItm in mGroup.tblManagedItems.Rows)
                {
                    ItemSignature pItem = (ItemSignature)drowItm["Signature"];
                    ControlWrapper pCtl = (ControlWrapper)drowItm["Control"];
                    Boolean bPermissionByLocation = System.Convert.ToBoolean(drowItm["PermissionByLocation"]);
                    Boolean bFullAccessOnly = System.Convert.ToBoolean(drowItm["FullAccessOnly"]);

                    int iStoreID;
                    // A specific store is mapped through GetCurrentStoreIdentityByStoreID before
                    // the access query; SHARED_ALL uses the current store identity instead.
                    if (mGroup.CurrentStoreID != Location.SHARED_ALL)
                        iStoreID = ApplicationClient.GetCurrentStoreIdentityByStoreID(mGroup.CurrentStoreID);
                    else
                        iStoreID = ApplicationClient.GetCurrentStoreIdentity();

                    wscommon.Accessible Acl = MelreVex.Wireless.Client.ClientPermissionManager.Instance.IsAccessAllowed(ApplicationClient.Instance.cltCommunicationManager.UserName,
                        iStoreID, pItem.Signature);
                    // Any result other than ACCESS_ALLOWED counts as denied for this group.
                    AddManagedItem(pCtl, Acl == wscommon.Accessible.ACCESS_ALLOWED); 
                }
            }

            // Controls are updated only after all groups are merged, so each one is set once with
            // its combined result.
            for (int i = 0; i < tblAllManagedItems.Rows.Count; i++)
            {
                ((ControlWrapper)tblAllManagedItems.Rows[i]["Control"]).Enabled = (Boolean) tblAllManagedItems.Rows[i]["Status"];
            }
        }

        private void AddManagedItem(ControlWrapper pCtl, Boolean p_status)
        {
            int index = -1;

            for (int j = 0; j < tblAllManagedItems.Rows.Count; j++)
            {
                // Matching is by Name, so wrappers with equal names share one row, and only the
                // first one added receives the status.
                if (((ControlWrapper)(tblAllManagedItems.Rows[j]["Control"])).Name == pCtl.Name)
                {
                    index = j;
                    break;
                }
            }
            

            if (index == -1)
            {
                tblAllManagedItems.BeginLoadData();
                tblAllManagedItems.LoadDataRow(
                                        new object[]{
                                                            pCtl,
                                                            p_status
                                                    }, true);
                tblAllManagedItems.EndLoadData();
            }
            else
            {
                // Combines with AND: a control allowed in one group and denied in another ends up
                // disabled.
                tblAllManagedItems.Rows[index]["Status"] = System.Convert.ToBoolean(tblAllManagedItems.Rows[index]["Status"]) & p_status;
            }
        }
    }
}
