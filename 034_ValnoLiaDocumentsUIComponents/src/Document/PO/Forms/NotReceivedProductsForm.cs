/*
 * Shows a warning dialog that lists the lines of a purchase order receiving whose serial number
 * count differs from their quantity. The receiving is passed to the constructor and exposed
 * read-only through Document. On Load, the grid columns are formatted and rows are copied from the
 * document's details into an unbound data source. The Cost column is then hidden unless the user
 * holds a permission. Column keys set in InitializeComponent must match the keys that Load looks
 * up and the order of the values it adds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ValnoLia.Documents.UI.Core;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using ValnoLia.Documents.UI.Components.Document.Control.Grid;
using ValnoLia.Documents.Processes.PurchaseOrder;

namespace ValnoLia.Documents.UI.Components.Document.PO.Forms
{
    public class NotReceivedProductsForm : FormBase
    {
        /// <summary>
        /// Set only by the second constructor; Load reads it through the Document property.
        /// </summary>
        private PurchaseOrderReceiving document;

        /// <summary>
        /// Leaves the document null, so after Load the grid has no rows.
        /// </summary>
        public NotReceivedProductsForm()
        {
            InitializeComponent();
            this.Text = MelreVex.Wireless.Client.ResManager.DefaultMessageCaption;
        }

        public NotReceivedProductsForm(PurchaseOrderReceiving Document)
        {
            InitializeComponent();
            // Clears any MDI parent so the form opens as its own top-level window.
            MdiParent = null;
            document = Document;
            this.Text = MelreVex.Wireless.Client.ResManager.DefaultMessageCaption;
        }

        public PurchaseOrderReceiving Document
        {
            get { return document; }
        }

        #region Events

        private void NotReceivedProductsForm_Load(object sender, EventArgs e)
        {
            pictureBoxIconStop.Image = SystemIcons.Exclamation.ToBitmap();

            // Suspends grid painting while columns are formatted and rows are added; the finally
            // block runs EndUpdate even when a step throws, so the grid is not left frozen.
            gridProducts.BeginUpdate();

            try
            {
                DetailsGridBase.FormatColumn(DetailsGridBase.GetColumnByKey(gridProducts, "ProductID"), "ID", false, DetailsGridBase.ColumnFormat.Integer, Infragistics.Win.HAlign.Right, 0, 50);
                DetailsGridBase.FormatColumn(DetailsGridBase.GetColumnByKey(gridProducts, "Description"), "Product", false, DetailsGridBase.ColumnFormat.None, Infragistics.Win.HAlign.Left, 1, 200);
                DetailsGridBase.FormatColumn(DetailsGridBase.GetColumnByKey(gridProducts, "Quantity"), "Quantity", false, DetailsGridBase.ColumnFormat.Integer, Infragistics.Win.HAlign.Right, 2, 50);
                DetailsGridBase.FormatColumn(DetailsGridBase.GetColumnByKey(gridProducts, "ReceivedQuantity"), "Received Qty", false, DetailsGridBase.ColumnFormat.Integer, Infragistics.Win.HAlign.Right, 3, 50);
                DetailsGridBase.FormatColumn(DetailsGridBase.GetColumnByKey(gridProducts, "Cost"), "Cost", false, DetailsGridBase.ColumnFormat.Money, Infragistics.Win.HAlign.Right, 4, 50);

                // A failed cast or a null document is reported to the user by the catch below.
                foreach (Documents.CommodityWirelessDetail detail in ((Processes.PurchaseOrder.CommodityWirelessDocument)this.Document).Details)
                {
                    // Only inventory type 2 lines with a mismatch are listed: quantity 5 with 3
                    // serials adds a row showing Received Qty 3, while 5 with 5 is skipped. The
                    // value order must follow the data source columns ProductID, Description,
                    // Quantity, ReceivedQuantity, Cost.
                    if (detail.InventoryType == 2 && detail.Quantity != detail.SerialList.Count)
                        dataSource.Rows.Add(new object[] { detail.ProductID, detail.ShortDescription, detail.Quantity, detail.SerialList.Count, detail.Cost });
                }

                // Hides Cost for any permission result other than AccessAllowed.
                DetailsGridBase.GetColumnByKey(gridProducts, "Cost").Hidden = WirelessClient.ApplicationClient.ItemPermission("M026A002S001F001") != wscommon.Accessible.AccessAllowed;
            }
            catch (Exception ex)
            {
                // The dialog stays open and keeps any rows added before the failure.
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                gridProducts.EndUpdate();
            }
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region InitializeComponent

        /// <summary>
        /// Close returns Cancel and is both AcceptButton and CancelButton, so Enter and Esc close
        /// the dialog the same way. The grid allows no add, delete or edit, and a click selects the
        /// whole row.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProductID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Quantity");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReceivedQuantity");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Cost");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn18 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ProductID");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Description");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Quantity");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ReceivedQuantity");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn17 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Cost");

            this.buttonClose = new Infragistics.Win.Misc.UltraButton();
            this.labelCaption = new Infragistics.Win.Misc.UltraLabel();
            this.gridProducts = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dataSource = new Infragistics.Win.UltraWinDataSource.UltraDataSource();
            this.pictureBoxIconStop = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.labelExplanation = new Infragistics.Win.Misc.UltraLabel();
            this.labelLine = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.gridProducts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSource)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(439, 377);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Text = "&Close";
            // 
            // labelCaption
            // 
            appearance2.FontData.BoldAsString = "True";
            this.labelCaption.Appearance = appearance2;
            this.labelCaption.Location = new System.Drawing.Point(64, 12);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new System.Drawing.Size(446, 14);
            this.labelCaption.TabIndex = 1;
            this.labelCaption.Text = "Warning! Not all product are received.";
            // 
            // gridProducts
            // 
            this.gridProducts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridProducts.DataSource = this.dataSource;
            this.gridProducts.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            ultraGridColumn1.Header.Caption = "Product ID";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 51;
            ultraGridColumn3.Header.Caption = "Product";
            ultraGridColumn3.Header.VisiblePosition = 1;
            ultraGridColumn3.Width = 248;
            ultraGridColumn11.Header.VisiblePosition = 2;
            ultraGridColumn11.Width = 71;
            ultraGridColumn12.Header.Caption = "Received Qty";
            ultraGridColumn12.Header.VisiblePosition = 3;
            ultraGridColumn12.Width = 71;
            ultraGridColumn35.Header.VisiblePosition = 4;
            ultraGridColumn35.Width = 59;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn3,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn35});
            this.gridProducts.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            appearance3.TextHAlign = Infragistics.Win.HAlign.Left;
            this.gridProducts.DisplayLayout.CaptionAppearance = appearance3;
            this.gridProducts.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridProducts.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridProducts.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridProducts.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.gridProducts.Location = new System.Drawing.Point(0, 96);
            this.gridProducts.Name = "gridProducts";
            this.gridProducts.Size = new System.Drawing.Size(521, 254);
            this.gridProducts.TabIndex = 2;
            this.gridProducts.Text = "Missing Products";
            // 
            // dataSource
            // 
            ultraDataColumn18.DataType = typeof(int);
            ultraDataColumn18.DefaultValue = 0;
            ultraDataColumn3.DataType = typeof(int);
            ultraDataColumn3.DefaultValue = 0;
            ultraDataColumn16.DataType = typeof(int);
            ultraDataColumn16.DefaultValue = 0;
            ultraDataColumn17.DataType = typeof(decimal);
            ultraDataColumn17.DefaultValue = 0M;
            this.dataSource.Band.Columns.AddRange(new object[] {
            ultraDataColumn18,
            ultraDataColumn1,
            ultraDataColumn3,
            ultraDataColumn16,
            ultraDataColumn17});
            // 
            // pictureBoxIconStop
            // 
            this.pictureBoxIconStop.BorderShadowColor = System.Drawing.Color.Empty;
            this.pictureBoxIconStop.Location = new System.Drawing.Point(13, 12);
            this.pictureBoxIconStop.Name = "pictureBoxIconStop";
            this.pictureBoxIconStop.Size = new System.Drawing.Size(46, 39);
            this.pictureBoxIconStop.TabIndex = 3;
            // 
            // labelExplanation
            // 
            this.labelExplanation.Location = new System.Drawing.Point(64, 35);
            this.labelExplanation.Name = "labelExplanation";
            this.labelExplanation.Size = new System.Drawing.Size(446, 54);
            this.labelExplanation.TabIndex = 0;
            this.labelExplanation.Text = Properties.Resources.SerialNumbersMissed;
            // 
            // labelLine
            // 
            this.labelLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.labelLine.Location = new System.Drawing.Point(-128, 366);
            this.labelLine.Name = "labelLine";
            this.labelLine.Size = new System.Drawing.Size(649, 2);
            this.labelLine.TabIndex = 6;
            // 
            // NotReceivedProductsForm
            // 
            this.AcceptButton = this.buttonClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(522, 417);
            this.ControlBox = false;
            this.Controls.Add(this.labelLine);
            this.Controls.Add(this.labelExplanation);
            this.Controls.Add(this.pictureBoxIconStop);
            this.Controls.Add(this.gridProducts);
            this.Controls.Add(this.labelCaption);
            this.Controls.Add(this.buttonClose);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(530, 425);
            this.Name = "NotReceivedProductsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Not All Products Are Received";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.NotReceivedProductsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridProducts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraButton buttonClose;
        private Infragistics.Win.Misc.UltraLabel labelCaption;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridProducts;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource dataSource;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pictureBoxIconStop;
        private Infragistics.Win.Misc.UltraLabel labelExplanation;
        private Infragistics.Win.Misc.UltraLabel labelLine;
    }
}
