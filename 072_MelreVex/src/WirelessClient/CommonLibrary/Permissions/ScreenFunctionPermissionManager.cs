/*
 * Enables or disables a screen's controls according to the user's access at the current store,
 * using a single table of managed items. Controls are registered with Add and a location source,
 * either a grid or a store combo, is attached. Every store change reaches AppyStoreID, which
 * records the location and immediately re-checks every item. Each item can choose what happens to
 * it when access is denied.
 */
using System;
using wscommon.UserAccessControl;
using System.Data;
using System.Windows;
using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms;

namespace WirelessClient.CommonLibrary.Permissions
{
    public class ScreenFunctionPermissionManager
    {
        /// <summary>
        /// Stays SHARED_ALL until a store is applied; while it is, the check asks about the current
        /// store identity.
        /// </summary>
        private int currentlocation = Location.SHARED_ALL;

        /// <summary>
        /// One row per Add call; duplicates are kept and each one is checked.
        /// </summary>
        private DataTable tblManagedItems;
        private PermissionManager pManager;
        private ComboBox cbxUserStores;
        private UltraGrid dbGrid;

        /// <summary>
        /// Reads the ID of the combo's selected row; the combo must have a selection.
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

        public ScreenFunctionPermissionManager(PermissionManager p_pManager)
        {
            this.pManager = p_pManager;
            tblManagedItems = new DataTable("ManagedItems");
            tblManagedItems.Columns.Add("Signature", typeof(ItemSignature));
            tblManagedItems.Columns.Add("Control", typeof(ControlWrapper));
            tblManagedItems.Columns.Add("PermissionByLocation", typeof(Boolean));
            tblManagedItems.Columns.Add("FullAccessOnly", typeof(Boolean));
            // Without access a control is disabled unless it was added with disableIfNoAccess false.
            tblManagedItems.Columns.Add("EnableIfNoAccess", typeof(Boolean)).DefaultValue = false;
            tblManagedItems.Columns.Add("DisableIfNoAccess", typeof(Boolean)).DefaultValue = true;
        }

        public void Add(ItemSignature item, Object control)
        {
            // By location: the screens that add this way name their location source next.
            Add(item, control, true);
        }

        public void Add(ItemSignature item, Object control, bool permissionByLocation)
        {
            // FullAccessOnly defaults to true.
            Add(item, control, permissionByLocation, true);
        }

        /// <summary>
        /// A call with four arguments ending in two bools binds here rather than to the overload
        /// with an optional permissionByLocation, because C# prefers the candidate that needs no
        /// default arguments. Pass all five arguments, or name them, to reach the enable/disable
        /// flags.
        /// </summary>
        public void Add(ItemSignature item, Object control, bool permissionByLocation, bool fullaccessonly)
        {
            tblManagedItems.BeginLoadData();
            tblManagedItems.LoadDataRow(new object[]{
                                                        item,
                                                        new ControlWrapper(control),
                                                        permissionByLocation,
                                                        fullaccessonly
                                                }, true);
            tblManagedItems.EndLoadData();
        }

        /// <summary>
        /// Adds a control whose state without access is chosen by the caller: disableIfNoAccess
        /// disables it, otherwise enableIfNoAccess enables it, otherwise it is left as it is.
        /// </summary>
        public void Add(ItemSignature item, Object control, bool enableIfNoAccess, bool disableIfNoAccess, bool permissionByLocation = true)
        {
            tblManagedItems.BeginLoadData();
            // FullAccessOnly is always true for rows added here.
            tblManagedItems.LoadDataRow(new object[]{
                                                        item,
                                                        new ControlWrapper(control),
                                                        permissionByLocation,
                                                        true,
                                                        enableIfNoAccess,
                                                        disableIfNoAccess
                                                }, true);
            tblManagedItems.EndLoadData();
        }

        /// <summary>
        /// Controls keep whatever Enabled state they had; they are only dropped from later checks.
        /// </summary>
        public void Clear()
        {
            this.tblManagedItems.Clear();
        }
        
        public void SetCurrentStoreID(object storeID)
        {
            // With a combo box attached, the ID is selected in it and the combo's handler applies
            // it; an ID absent from the list selects the first store instead.
            if (cbxUserStores != null)
            {
                ResetCBXSelectedStore(storeID);
            }
            else
            {
                AppyStoreID(storeID);
            }
        }
        /// <summary>
        /// Gets/Sets the current location accessed in this screen
        /// </summary>
        public int CurrentStoreID
        {
            // Assigning directly runs no check; call CheckManagedItemsPermissions afterwards to
            // apply the new store.
            set
            {
                this.currentlocation = value;
            }
            get
            {
                return this.currentlocation;
            }
        }

        public void SetLocationInfoSource(UltraGrid dbGrid)
        {
            this.dbGrid = dbGrid;
            // Each call adds another handler.
            this.dbGrid.AfterSelectChange += new AfterSelectChangeEventHandler(dbGrid_AfterSelectChange);
        }

        private void dbGrid_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            if (dbGrid.Selected.Rows.Count > 0)
            {
                // The value is passed as stored in the cell; only a boxed int is kept as a store
                // ID.
                this.SetCurrentStoreID(
                        dbGrid.Selected.Rows[0].Cells["storeID"].Value
                );
            }
            else
            {
                // No selected row applies store 0.
                this.SetCurrentStoreID(0);
            }
        }

        public void SetLocationInfoSource(ComboBox cbxUserStores, ItemSignature itmScreen)
        {
            this.cbxUserStores = cbxUserStores;

            this.cbxUserStores.DataSource = pManager.GetAllowedStoresForItemDataTable(itmScreen, false);
            this.cbxUserStores.DisplayMember = "NickName";
            this.cbxUserStores.ValueMember = "ID";

            // The selection is cleared before the handler is attached, so binding applies nothing.
            // The selection below then applies the default store and checks permissions.
            this.cbxUserStores.SelectedIndex = -1;
            this.cbxUserStores.SelectedIndexChanged += new EventHandler(OnCbxUserStoresSelectedChanged);

            if (pManager.DEFAULT_STORE == 0)
            {
                // An empty allowed-store list makes this index out of range.
                this.cbxUserStores.SelectedIndex = 0;
            }
            else
            {
                ResetCBXSelectedStore(pManager.DEFAULT_STORE);
            }
        }

        private void OnCbxUserStoresSelectedChanged(object sender, EventArgs e)
        {
            DataRowView drowStore = (DataRowView)cbxUserStores.SelectedItem;
            AppyStoreID(drowStore["ID"]);
        }

        private void ResetCBXSelectedStore(object storeID) 
        { 
            foreach (DataRow drow in ((DataTable)cbxUserStores.DataSource).Rows) 
            { 
                // Convert.ToInt32 on both sides lets a storeID of another numeric type match; for
                // example, a long 7 matches row ID 7.
                if (
                    Convert.ToInt32(storeID) == Convert.ToInt32(drow["ID"])
                    ) 
                { 
                    cbxUserStores.SelectedValue = storeID; 
                    return; 
                } 
            } 

            // An ID outside the allowed list falls back to the first store.
            cbxUserStores.SelectedIndex = 0; 
        }

        private void AppyStoreID(object storeID)
        {
            // This is an exact type test: a boxed long, decimal or DBNull becomes SHARED_ALL.
            if (storeID.GetType() == typeof(int))
            {
                this.currentlocation = Convert.ToInt32(storeID);
            }
            else
            {
                this.currentlocation = Location.SHARED_ALL;
            }

            // Every applied store change ends here, so the controls reflect the latest location.
            this.CheckManagedItemsPermissions();
        }

        public void CheckManagedItemsPermissions()
        {
            foreach (DataRow drowItm in this.tblManagedItems.Rows)
            {
                ItemSignature pItem = (ItemSignature)drowItm["Signature"];
                ControlWrapper pCtl = (ControlWrapper)drowItm["Control"];
                Boolean bPermissionByLocation = System.Convert.ToBoolean(drowItm["PermissionByLocation"]);
                Boolean bFullAccessOnly = System.Convert.ToBoolean(drowItm["FullAccessOnly"]);

                int iStoreID;
                // A specific store ID goes to the access query as it is, without mapping it to a
                // store identity.
                if (CurrentStoreID == Location.SHARED_ALL)
                    iStoreID = ApplicationClient.GetCurrentStoreIdentity();
                else
                    iStoreID = CurrentStoreID;

                wscommon.Accessible Acl = MelreVex.Wireless.Client.ClientPermissionManager.Instance.IsAccessAllowed(ApplicationClient.Instance.cltCommunicationManager.UserName,
                        iStoreID, pItem.Signature);
                // When access is allowed the control is enabled regardless of its flags. Any
                // result other than ACCESS_ALLOWED counts as denied.
                if (Acl == wscommon.Accessible.ACCESS_ALLOWED || System.Convert.ToBoolean(drowItm["DisableIfNoAccess"]))
                    pCtl.Enabled = (Acl == wscommon.Accessible.ACCESS_ALLOWED);
                else if (System.Convert.ToBoolean(drowItm["EnableIfNoAccess"]))
                    pCtl.Enabled = true;
            }
        }

    }
}
