using System.Windows.Forms;
using MelreVex.Wireless.Business;
using ValnoLia.Documents.Client.Extentions.Forms;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Dictionaries;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace ValnoLia.Documents.UI.Components.Document.StoreTransfer.Forms
{
    /// <summary>
    /// Represents the store chooser form.
    /// </summary>
    public partial class StoreChooserForm : FormBase
    {
        /// <summary>
        /// Factory for grid handling routines.
        /// </summary>
        GridHelper gridHelper;
        
        /// <summary>
        /// Store chosen by the user.
        /// </summary>
        LocationItem selectedLocation;

        /// <summary>
        /// Ctor.
        /// </summary>
        public StoreChooserForm()
        {
            InitializeComponent();
            MdiParent = null;
            this.gridHelper = new GridHelper(this.gridStores);
        }

        #region Properties

        /// <summary>
        /// Selected store.
        /// </summary>
        public LocationItem SelectedLocation
        {
            get { return this.selectedLocation; }
        }

        #endregion

        #region Events handlers

        /// <summary>
        /// Вызывается при загрузке формы - сеттит источник данных.
        /// </summary>
        private void StoreChooserForm_Load(object sender, System.EventArgs e)
        {
            var stores = DictionarySource.GetPermissionsStoresListSimple(DocumentFactory.Signature(ApplicationFeature.StoreTransfer));

            foreach (var store in stores)
            {
                if ((int)store.ID == WorkspaceCore.GetCurrentLoginedStoreID())
                {
                    // Removing inside the foreach is allowed only because the loop breaks straight
                    // after; continuing to iterate the changed list would throw. At most one
                    // entry, the first with the current store's ID, is dropped.
                    stores.Remove(store);
                    break;
                }
            }

            // Bound as an array snapshot, so the grid does not see later changes to the list.
            this.gridStores.DataSource = stores.ToArray();

            // Runs after DataSource is set so the counter is hooked to the grid once it holds
            // rows.
            this.counterLabelControl.SetupCounter(GetLocalizedString("StoreWord"), GetLocalizedString("StoresWord"), this.gridStores);  
        }

        /// <summary>
        /// Called when OK button is clicked.
        /// </summary>
        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            UltraGridRow selRow = this.gridHelper.GetSelectedRow();
            if (selRow != null)
            {
                // The row's ID is looked up again in the "Stores" dictionary rather than reading
                // the row object; if the lookup yields nothing of type LocationItem,
                // SelectedLocation stays null but the dialog still closes with OK.
                this.selectedLocation = DictionarySource.LookupDictionaryObject("Stores", selRow.Cells["ID"].Value, false) as LocationItem; 
            }
            else
            {
                // With no selected row the dialog stays open and DialogResult is not set, so a
                // double click on empty space does nothing.
                return;
            }
            this.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Called when Cancel button is clicked.
        /// </summary>
        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Called after the store selection changes.
        /// </summary>
        private void gridVendor_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            this.buttonOK.Enabled = this.gridHelper.GetSelectedRow() != null;
        }

        /// <summary>
        /// Called when stores grid is double clicked.
        /// </summary>
        private void gridVendors_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double click goes through the same path as OK, so it also needs a selected row.
            if(e.Button == MouseButtons.Left)
                buttonOK_Click(sender, new System.EventArgs());
        }

        /// <summary>
        /// Called when the mouse enters an element of the stores grid.
        /// </summary>
        private void gridVendor_MouseEnterElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
        }

		/// <summary>
		/// Called when stores grid is clicked; right button selects the row under the cursor.
		/// </summary>
		private void gridVendors_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				// A right click only selects the row; the AfterSelectChange handler then updates
				// the OK button.
				this.gridHelper.SelectRowUnderCursor(e.Location);
			}
		}

		#endregion

		/// <summary>
		/// Label grid stores "Store".
		/// </summary>
		private void gridStores_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			// The designer already captions DisplayName as "Store"; this sets the caption on a
			// column keyed "Name", and the indexer throws if the bound type has no such column.
			e.Layout.Bands[0].Columns["Name"].Header.Caption = "Store";
		}

    }
}
