using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using MelreVex.Wireless.Business.Dictionaries;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Dictionaries;

namespace ValnoLia.Documents.UI.Components.VendorChooser
{
    /// <summary>
    /// Provides a form that is used to choose a vendor.
    /// </summary>
    public partial class VendorChooserForm : FormBase
    {
        /// <summary>
        /// Defines the selected vendor.
        /// </summary>
        private Vendor selectedVendor;

        /// <summary>
        /// Contains a reference to the grid helper.
        /// </summary>
        private GridHelper gridHelper;

        /// <summary>
        /// Cast of -1 gives a value outside the four return/replenishment types checked in Load and
        /// OK, so a form built without a document type always lists all vendors.
        /// </summary>
        private ValnoLia.Documents.Processes.DocumentTypes _docType = (ValnoLia.Documents.Processes.DocumentTypes)(-1);
        /// <summary>
        /// Initializes a new instance of the <see cref="VendorChooserForm" /> class.
        /// </summary>
        public VendorChooserForm()
        {
            this.InitializeComponent();

            this.MdiParent = null;
            this.gridHelper = new GridHelper(gridVendors);

            // Fills the {0} placeholder with an empty string so the caption never shows the raw
            // placeholder.
            labelCaption.Text = String.Format(labelCaption.Text, String.Empty);
        }
        public VendorChooserForm(int DocumentTypeID)
        {
            this.InitializeComponent();
            // Must be set before the form loads, because Load and the OK handler both branch on
            // this value to pick the returnable or full vendor list.
            _docType = (ValnoLia.Documents.Processes.DocumentTypes)DocumentTypeID;
            this.MdiParent = null;
            this.gridHelper = new GridHelper(gridVendors);
            try
            {
                // The caption text holds a {0} placeholder; if the name lookup throws, the empty
                // catch leaves the raw template with "{0}" visible.
                labelCaption.Text = String.Format(labelCaption.Text, DictionarySource.LookupName("DocumentTypes", DocumentTypeID));
            }
            catch
            {
            }
        }
        /// <summary>
        /// Gets the selected vendor.
        /// </summary>
        public Vendor SelectedVendor
        {
            get
            {
                // Null until OK succeeds; callers should check DialogResult first.
                return this.selectedVendor;
            }
        }

        /// <summary>
        /// Gets the tooltip for vendor.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <returns></returns>
        private string GetTooltipForVendor(UltraGridRow row)
        {
            try
            {
                // Produces "LegalName[, Electronic]\nAddress\n\nNotes\nWebsite". A null cell or a
                // non-bool IsElectronic throws, and the catch turns that into an empty tooltip.
                return String.Format(
                    "{0}{1}\n{2}\n\n{3}\n{4}",
                    row.Cells["LegalName"].Value.ToString(),
                    (bool)row.Cells["IsElectronic"].Value ? ", " + GetLocalizedString("ElectronicWord") : "",
                    row.Cells["Address"].Value.ToString(),
                    row.Cells["Notes"].Value.ToString(),
                    row.Cells["Website"].Value.ToString()
                );
            }
            catch
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Handles the Load event of the VendorChooserForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void VendorChooserForm_Load(object sender, EventArgs e)
        {
            // RMA, both receive-back types and replenishment requests may only use vendors that
            // accept returns; every other type, including the default -1, gets the full list.
            if (ValnoLia.Documents.Processes.DocumentTypes.RMA == _docType 
                || ValnoLia.Documents.Processes.DocumentTypes.ReceiveBackPurchase == _docType
                || ValnoLia.Documents.Processes.DocumentTypes.ReceiveBackSales == _docType
                || ValnoLia.Documents.Processes.DocumentTypes.ReplanishmentRequest == _docType)
            {                
                gridVendors.DataSource = DictionarySource.GetReturnableVendorsList();
            }
            else
            {
                gridVendors.DataSource = DictionarySource.GetVendorsList();
            }            

            // Set up after the data source is bound so the counter reflects the loaded rows.
            counterLabelControl.SetupCounter(
                this.GetLocalizedString("VendorWord"),
                this.GetLocalizedString("VendorsWord"),
                this.gridVendors
            );
        }

        /// <summary>
        /// Handles the Click event of the OK button.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            UltraGridRow selectedRow = this.gridHelper.GetSelectedRow();
            if (selectedRow != null)
            {
                // This type check must stay identical to the one in Load so the lookup uses the
                // same source the grid was filled from.
                if (ValnoLia.Documents.Processes.DocumentTypes.RMA == _docType
                || ValnoLia.Documents.Processes.DocumentTypes.ReceiveBackPurchase == _docType
                || ValnoLia.Documents.Processes.DocumentTypes.ReceiveBackSales == _docType
                || ValnoLia.Documents.Processes.DocumentTypes.ReplanishmentRequest == _docType)
                {
                    // The dictionary key must match the list bound in Load ("VendorsReturnable"
                    // for these types), otherwise the BAN from the grid row may not be found
                    // there. The "as" cast leaves selectedVendor null if the lookup returns no
                    // Vendor, yet the dialog still closes with OK.
                    selectedVendor = DictionarySource.LookupDictionaryObject(
                                                    "VendorsReturnable",
                                                    selectedRow.Cells["BAN"].Value,
                                                    false
                                                ) as Vendor;
                }
                else
                {
                    selectedVendor = DictionarySource.LookupDictionaryObject(
                                                    "Vendors",
                                                    selectedRow.Cells["BAN"].Value,
                                                    false
                                                ) as Vendor;
                }
            }
            else
            {
                // Returning here leaves DialogResult unset. A double-click on empty space also
                // reaches this path and the form stays open.
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Handles the Click event of the buttonCancel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Handles the AfterSelectChange event of the gridVendor control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs"/> instance containing the event data.</param>
        private void gridVendor_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            // Keeps OK disabled while no row is selected. It starts disabled in the designer.
            this.buttonOK.Enabled = this.gridHelper.GetSelectedRow() != null;
        }

        /// <summary>
        /// Handles the MouseDoubleClick event of the gridVendors control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void gridVendors_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Double-click reuses the OK logic, so it needs a selected row just as the button
                // does.
                this.buttonOK_Click(sender, new EventArgs());
            }
        }

        /// <summary>
        /// Handles the MouseEnterElement event of the gridVendor control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Infragistics.Win.UIElementEventArgs"/> instance containing the event data.</param>
        private void gridVendor_MouseEnterElement(object sender, UIElementEventArgs e)
        {
        }

        /// <summary>
        /// Handles the MouseClick event of the gridVendors control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void gridVendors_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Right-click selects the row under the cursor, which left-click already does
                // through RowSelect.
                this.gridHelper.SelectRowUnderCursor(e.Location);
            }
        }
    }
}
