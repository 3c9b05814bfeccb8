using System;
using System.Windows.Forms;

using ValnoLia.Contract.SOS;
using ValnoLia.Documents.UI.Dictionaries;

using MelreVex.Wireless.Client;
using MelreVex.Wireless.Contract;
using RALDATIA.Helper;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;

using WirelessClient;

namespace ValnoLia.Client.SOS
{
    /// <summary>
    /// Represents the UI for managing product requests.
    /// </summary>
    /// <remarks>
    /// This class is responsible for displaying and managing the UI elements related to product requests,
    /// including filtering, data binding, and communication with the underlying business logic.
    /// </remarks>
    public partial class RequestManagerForm : WirelessBaseForm, IWirelessForm, IProductFilter,
        IProductRequest, IProductDataUpdater
    {
        #region Event Handlers

        // The event that will raised by the Client when the external trader
        // supplier combo select index has changed.
        event StartSearch IProductFilter.OnStartSearch
        {
            add { _startSearch += value; }
            remove { _startSearch -= value; }
        }
        // The event that will raised by the Client when the external supplier
        // client text changes
        event GetVendorListSearch IProductFilter.OnGetVendorListSearch
        {
            add { _getVendorList += value; }
            remove { _getVendorList -= value; }
        }

        /// <summary>
        /// Setter only; the form never reads the schema back through this interface, it just
        /// rebinds the grid and refreshes the counts on each assignment.
        /// </summary>
        ProductResultSchema IProductFilter.DataSource
        {
            set
            {
                this.productResultSchema = value;
                dgProducts.DataSource = this.productResultSchema;
                // Row 0 of ProductResultCount must exist, or indexing it throws; an empty count
                // table is not handled here.
                SetRecordCounts(this.productResultSchema.ProductResult.Rows.Count,
                    this.productResultSchema.ProductResultCount.Rows[0].As<ProductResultSchema.ProductResultCountRow>().ProductCount);
                UpdateGrid();
            }
        }

        // The event that will be raised by the Client when the post button
        // is pressed.
        event PostRequest IProductRequest.OnPost
        {
            add { _postEvent += value; }
            remove { _postEvent -= value; }
        }
        // The event that will be raised by the Client when the save button
        // is pressed.
        event SaveDraftRequest IProductRequest.OnSave
        {
            add { _saveEvent += value; }
            remove { _saveEvent -= value; }
        }
        // The event that will be raised when any of the product
        // data is updated.
        event ProductUpdate IProductDataUpdater.ProductUpdateOn
        {
            add { _productUpdate += value; }
            remove { _productUpdate -= value; }
        }

        #endregion

        private void grpLegends_ExpandedStateChanged(object sender, EventArgs e)
        {
            // Only reacts when the group box itself has focus, so expansion changes made from code
            // do not resize the form.
            if (!grpLegends.Focused) return;
            if (grpLegends.Expanded)
            {
                // The height is set only on expand; collapsing leaves the group box to shrink
                // itself.
                grpLegends.Height = 221;
                grpLegends.Text = GetLocalizedString("HideLegend");
            }
            else
            {
                grpLegends.Text = GetLocalizedString("grpLegends/");
            }
            // Form height moves by 200 each way, so expand then collapse returns it to the
            // starting size.
            Height = Height + (grpLegends.Expanded ? 200 : -200);
        }

        private void ShowTooTip(object sender)
        {
            // A new ToolTip is created on every mouse enter and replaces the previous reference;
            // InitialDelay 0 shows it at once and AutoPopDelay hides it after 5000 ms.
            if (toolTip != null) toolTip.Dispose();
            toolTip = new ToolTip() { InitialDelay = 0, AutoPopDelay = 5000 };
            toolTip.Show("Specify value for faster search", sender as IWin32Window);
        }

        private void lblSupplayer_MouseEnter(object sender, EventArgs e)
        {
            ShowTooTip(sender);
        }

        private void cbxSupplayer_MouseEnter(object sender, EventArgs e)
        {
            ShowTooTip(sender);
        }

        #region Dispose

        /// <summary>
        /// Releases the designer component container before the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion Dispose
    }
}
