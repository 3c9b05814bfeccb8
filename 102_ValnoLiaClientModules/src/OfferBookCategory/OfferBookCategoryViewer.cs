/*
 * Edits the list of offer book product categories in a grid bound to a dataset fetched from a
 * wireless service client. Load fetches the data, merges it into the document, binds it and
 * applies permission checks. Cell edits commit straight to the bound dataset, and the Save buttons
 * send that dataset back through the same service. Deleting a stored row first asks the service
 * whether deletion is allowed. Every close path, including the window's own close box, goes
 * through one prompt that offers to save pending changes.
 */
namespace ValnoLia.Client.Modules.OfferBookCategory
{
    using DaldeNo.Api;
    using ValnoLia.Documents.UI;
    using ValnoLia.Documents.UI.Core;
    using ValnoLia.Modules.Contract.OfferBookCategory;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinToolbars;
    using System;
    using System.Collections;
    using System.Data;
    using System.Windows.Forms;
    using MelreVex.Wireless.Client;
    using ValnoLia.Documents.UI.Components.Document;
    using Resources = ValnoLia.Client.Modules.Resources;

    internal partial class OfferBookCategoryViewer : OrdinaryViewerBase
    {


        public System.Collections.ArrayList list = new System.Collections.ArrayList();


        /// <summary>
        /// Service client obtained once in the constructor and shared by the GetData, SaveData and
        /// TryToDeleteData calls.
        /// </summary>
        private WirelessSvcClient<IOfferBookCategory> catalog;

        /// <summary>
        /// Set to true by a successful Save button click and reset to false by any cell edit; Save
        /// &amp; Close does not touch it.
        /// </summary>
        private bool wasSaved;


        /// <summary>
        /// Stays false until a close button decides to close, so
        /// OfferBookCategoryViewer_FormClosing can tell its own Close calls apart from other close
        /// requests.
        /// </summary>
        private bool _allowClosing;


        private GridHelper _gridHelperCategory;

        /// <summary>
        /// InitializeComponent must run first, because GridHelper wraps gridCategories, which is
        /// only created there.
        /// </summary>
        public OfferBookCategoryViewer()
        {
            InitializeComponent();
            this.catalog = GetCatalogService();
            this._gridHelperCategory = new GridHelper(gridCategories);
        }

        /// <summary>
        /// Returns null when the base document is not an OfferBookCategoryDocument.
        /// </summary>
        public OfferBookCategoryDocument Document
        {
            get
            {
                return base.Document as OfferBookCategoryDocument;
            }
        }

        private WirelessSvcClient<IOfferBookCategory> GetCatalogService()
        {
            return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IOfferBookCategory>();
        }

        private void OfferBookCategoryViewer_Load(object sender, System.EventArgs e)
        {
            base.FindForm().Text = Resources.OfferBookCategoryCaption;

            // The fresh data is merged into the document before being bound, so WasUpdated can
            // later compare the grid's data against it.
            OfferBook_ProductCategorySchema ds = this.catalog.ServiceOperation<OfferBook_ProductCategorySchema>(o => o.GetData());
            this.Document.Merge(ds);

            this.gridCategories.DataSource = ds;
            // The Delete tool is disabled whenever this permission check returns anything other
            // than None.
            if (WirelessClient.ApplicationClient.ItemPermission("M008F002F003") != wscommon.Accessible.None)
            {
                this.toolbarsManagerCategories.Tools["Delete"].SharedProps.Enabled = false;
                this.toolbarsManagerCategories.Tools["Delete"].SharedProps.ToolTipText = Resources.FeatureCanNotBeDeleted;
            }
            // Under the same rule for this permission, the add row is removed and the code and
            // name cells become read-only.
            if (WirelessClient.ApplicationClient.ItemPermission("M008F002F002") != wscommon.Accessible.None)
            {
                this.gridCategories.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
                this.gridCategories.DisplayLayout.Bands[0].Columns["CategoryCode"].CellActivation = Activation.NoEdit;
                this.gridCategories.DisplayLayout.Bands[0].Columns["CategoryName"].CellActivation = Activation.NoEdit;
            }

            base.FindForm().FormClosing += this.OfferBookCategoryViewer_FormClosing;
        }

        /// <summary>
        /// Selects only the first row whose Name cell text equals categoryName exactly; if no row
        /// matches, nothing is selected.
        /// </summary>
        private void SelectCategoryRow(string categoryName)
        {
            foreach (UltraGridRow row in this.gridCategories.Rows)
            {
                if (Convert.ToString(row.Cells["Name"].Value).Equals(categoryName))
                {
                    this._gridHelperCategory.SelectRow(row);
                    break;
                }
            }
        }

        private bool Save()
        {
            OfferBook_ProductCategorySchema ds = (OfferBook_ProductCategorySchema)this.gridCategories.DataSource;
            try
            {
                string saveResult = this.catalog.ServiceOperation<string>(o => o.SaveData(ds));
                // An empty string from SaveData means success; any other text is treated as a
                // uniqueness failure and makes the method return false.
                if (saveResult == "")
                {
                    System.Windows.Forms.MessageBox.Show(Resources.FeaturesSavedSuccssfully, WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Unique Category Code and Category Name are required", WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                // Service errors go to the shared handler, and the method returns false.
                WorkspaceCore.HandleException(ex);
                return false;
            }
            return true;
        }

        private void CheckSave()
        {
        }

        private void toolbarsManagerCategories_ToolClick(object sender, ToolClickEventArgs e)
        {
            if (e.Tool.Key == "Delete")
            {
                // Uses the row selected by GridHelper, which a right-click also selects through
                // gridCategories_MouseDown.
                UltraGridRow row = this._gridHelperCategory.GetRowOnSelection();
                if (row != null)
                {
                    try
                    {
                        // A failing cast marks the row as one the server does not hold yet (for
                        // example the add row with no ID), so the catch deletes it locally after
                        // confirmation, without asking the service.
                        _ = (int)row.Cells["ID"].Value;
                    }
                    catch
                    {
                        if (MessageBox.Show(Resources.FeaturesDeleteCategoryConfirmation, WorkspaceCore.MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.No)
                        {
                            this._gridHelperCategory.SelectRow(row);
                            this.gridCategories.DeleteSelectedRows(false);
                        }
                        return;
                    }
                    bool recordExists = false;
                    // full data bafore deleteting
                    DataSet ds = new DataSet();

                    // Fresh server data is loaded so the rows marked deleted below reflect stored
                    // records, not unsaved grid edits.
                    OfferBook_ProductCategorySchema ds1 = this.catalog.ServiceOperation<OfferBook_ProductCategorySchema>(o => o.GetData());
                    this.Document.Merge(ds1);
                    ds = ds1;

                    this._gridHelperCategory.SelectRow(row);
                    foreach (UltraGridRow aRow in this.gridCategories.Selected.Rows.All)
                    {
                        // Rows are matched by ID, so the order of the fresh data does not matter.
                        foreach (DataRow dataRow in ds.Tables["ProductCategory"].Select())
                        {
                            if (object.Equals(dataRow["ID"], aRow.Cells["ID"].Value))
                            {
                                // Deleted rows are only marked in the fresh copy, which is used
                                // solely to ask the service whether deletion is allowed.
                                dataRow.Delete();
                            }
                        }
                    }
                    ds1 = (OfferBook_ProductCategorySchema)ds;
                    // The literal reply "False" means the category cannot be deleted, and the grid
                    // is then left unchanged.
                    if (this.catalog.ServiceOperation<string>(o => o.TryToDeleteData(ds1)) == "False")
                    {
                        recordExists = true;
                    }
                    if (recordExists)
                    {
                        System.Windows.Forms.MessageBox.Show(Resources.FeaturesCanNotDeleteCategory, WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    if (MessageBox.Show(Resources.FeaturesDeleteCategoryConfirmation, WorkspaceCore.MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.No)
                    {
                        this._gridHelperCategory.SelectRow(row);
                        // This removes the row only from the grid's bound dataset; Save later
                        // sends that dataset to the service.
                        this.gridCategories.DeleteSelectedRows(false);
                    }
                }
            }
        }

        private void gridCategories_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Selecting the row on right-click makes the grid's popup menu Delete act on the
                // row under the mouse.
                this._gridHelperCategory.SelectRowUnderCursor(e.Location);
            }
        }

        private void gridCategories_CellChange(object sender, CellEventArgs e)
        {
            // Commits the cell's edit to the bound dataset at once, so WasUpdated sees it even
            // while the cell is still in edit mode.
            this.gridCategories.UpdateData();
            this.wasSaved = false;
        }

        private void buttonSave_Click(object sender, System.EventArgs e)
        {
            this.wasSaved = this.Save();
        }

        private void buttonSaveClose_Click(object sender, System.EventArgs e)
        {
            // The form closes only when Save succeeds.
            if (this.Save())
            {
                // Set before Close so the FormClosing handler lets this close through.
                this._allowClosing = true;
                base.FindForm().Close();
            }
        }

        private void buttonClose_Click(object sender, System.EventArgs e)
        {
            // The prompt appears only when the document has changes and no later Save button click
            // has succeeded; choosing Yes closes the form whatever Save returns, and No closes it
            // discarding the edits.
            if (this.WasUpdated() && !this.wasSaved)
            {
                DialogResult result = MessageBox.Show(Resources.FeaturesSaveConfirmation, WorkspaceCore.MessageBoxCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Cancel)
                {
                    return;
                }
                if (result == DialogResult.Yes)
                {
                    this.Save();
                }
            }
            this._allowClosing = true;
            base.FindForm().Close();
        }

        private bool WasUpdated()
        {
            new OfferBook_ProductCategorySchema();
            OfferBook_ProductCategorySchema ds = (OfferBook_ProductCategorySchema)this.gridCategories.DataSource;
            // Merges the grid's current dataset into the document, then reports an update when the
            // document returns a non-null change set.
            this.Document.Merge(ds, false);
            this.Document.HasChanges();
            return (OfferBook_ProductCategorySchema)this.Document.GetChanges() != null;
        }

        private void OfferBookCategoryViewer_FormClosing(object sender, FormClosingEventArgs e)
        {
            // For example, the window's close box with _allowClosing false cancels this close and
            // runs buttonClose_Click instead; that method sets _allowClosing and calls Close
            // again, which then passes, unless the user chose Cancel in its prompt.
            if (!this._allowClosing)
            {
                this.buttonClose_Click(sender, System.EventArgs.Empty);
                e.Cancel = true;
            }
        }


}
}
