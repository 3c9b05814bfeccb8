/*
 * Holds one group of permission-managed controls on a screen, together with the store that group
 * is currently checked against. Items are added to tblManagedItems. The store comes from a grid's
 * selected row, from a store combo box, or from SetCurrentStoreID. Whichever source is used,
 * AppyStoreID records the new location and raises CurrentLocationChangedEvent, which
 * OnScreenFunctionPermissionManager uses to re-evaluate every group. With a combo box attached,
 * store changes go through the combo's selection so the box and the stored location stay in step.
 */
using System;
using wscommon.UserAccessControl;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win.UltraWinToolbars;

namespace WirelessClient.CommonLibrary.Permissions
{
    /// <summary>
    /// Class used to manage related group items on a window
    /// </summary>
    public class OnScreenFunctionPermissionManagedGroups
    {
        /// <summary>
        /// One row per Add call. The table has no primary key, so LoadDataRow never merges rows,
        /// and adding the same control twice lists it twice.
        /// </summary>
        public DataTable tblManagedItems;
        public PermissionManager pManager;
        public ComboBox cbxUserStores;
        public UltraGrid dbGrid;

        /// <summary>
        /// Starts at Location.SHARED_ALL, which OnScreenFunctionPermissionManager resolves to the
        /// current store identity.
        /// </summary>
        private int currentlocation = Location.SHARED_ALL;
        private string v_Name = "";

        /// <summary>
        /// Fired when current location changes
        /// </summary>
        [Category("Property Changed"),
        Description("Fired when current location changes")]
        public event OnCurrentLocationChangedEventCreater CurrentLocationChangedEvent;

        /*** Property Changed Events ***/

        /// <summary>
        /// Fires the event to inform the container about the location change.
        /// </summary>
        protected virtual void FireOnCurrentLocationChanged()
        {
            // Exceptions thrown by a handler are swallowed; with several subscribers, the handlers
            // after the one that throws are not called.
            if (CurrentLocationChangedEvent != null)
            {
                try
                {
                    CurrentLocationChangedEvent();
                }
                catch
                {
                }
            }
        }

        public OnScreenFunctionPermissionManagedGroups(PermissionManager p_pManager)
        {
            this.pManager = p_pManager;
            tblManagedItems = new DataTable("ManagedItems");
            tblManagedItems.Columns.Add("Signature", typeof(ItemSignature));
            tblManagedItems.Columns.Add("Control", typeof(ControlWrapper));
            tblManagedItems.Columns.Add("PermissionByLocation", typeof(Boolean));
            tblManagedItems.Columns.Add("FullAccessOnly", typeof(Boolean));
        }

        public string Name
        {
            set
            {
                this.v_Name = value;
            }
            get
            {
                return this.v_Name;
            }
        }

        public void Add(ItemSignature item, Object control, bool permissionByLocation)
        {
            // FullAccessOnly defaults to true.
            Add(item, control, permissionByLocation, true);
        }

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

        public void SetCurrentStoreID(object storeID)
        {
            // With a combo box attached, the ID is selected in it and the combo's
            // SelectedIndexChanged handler applies it; an ID not in the list selects the first
            // entry instead.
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
            // Setting this directly raises no event, so no permissions are re-evaluated.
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
            // Each call adds another handler, so call it once per grid.
            this.dbGrid.AfterSelectChange += new AfterSelectChangeEventHandler(dbGrid_AfterSelectChange);
        }

        private void dbGrid_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            if (dbGrid.Selected.Rows.Count > 0)
            {
                // The cell value is passed unconverted; AppyStoreID keeps it only if it is a boxed
                // int.
                this.SetCurrentStoreID(
                        dbGrid.Selected.Rows[0].Cells["storeID"].Value
                );
            }
            else
            {
                // An empty selection passes 0.
                this.SetCurrentStoreID(0);
            }
        }

        public void SetLocationInfoSource(ComboBox cbxUserStores, ItemSignature itmScreen)
        {
            this.cbxUserStores = cbxUserStores;

            this.cbxUserStores.DataSource = pManager.GetAllowedStoresForItemDataTable(itmScreen, false);
            this.cbxUserStores.DisplayMember = "NickName";
            this.cbxUserStores.ValueMember = "ID";

            // The selection is cleared before the handler is attached, so binding does not apply a
            // store. The selection made just below does apply one, because the handler is then in
            // place.
            this.cbxUserStores.SelectedIndex = -1;
            this.cbxUserStores.SelectedIndexChanged += new EventHandler(OnCbxUserStoresSelectedChanged);

            if (pManager.DEFAULT_STORE == 0)
            {
                // At least one allowed store is needed, since index 0 is out of range on an empty
                // list.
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
            // SelectedItem is a row of the bound store table, so that row's ID is what gets
            // applied.
            AppyStoreID(drowStore["ID"]);
        }

        private void ResetCBXSelectedStore(object storeID)
        {
            foreach (DataRow drow in ((DataTable)cbxUserStores.DataSource).Rows)
            {
                // Both sides go through Convert.ToInt32, so a numeric value of another type, such
                // as a long 7, still matches row 7.
                if (
                    Convert.ToInt32(storeID) == Convert.ToInt32(drow["ID"])
                    )
                {
                    cbxUserStores.SelectedValue = storeID;
                    return;
                }
            }

            // Unknown IDs fall back to the first listed store.
            cbxUserStores.SelectedIndex = 0;
        }

        private void AppyStoreID(object storeID)
        {
            // This is an exact type test: a boxed long, decimal or DBNull is treated as SHARED_ALL
            // rather than converted.
            if (storeID.GetType() == typeof(int))
            {
                this.currentlocation = Convert.ToInt32(storeID);
            }
            else
            {
                this.currentlocation = Location.SHARED_ALL;
            }
            this.FireOnCurrentLocationChanged();
        }

    }

}
