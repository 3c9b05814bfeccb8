/*
 * Shows a warning that lists a document's end-of-life lines and asks whether to go on, answering
 * Yes or No through the dialog result. The constructor stores the document in a field. The Load
 * handler then restyles the grid columns and hides Cost for users without full access. It also
 * copies each detail flagged IsEOL from a commodity or inventory-adjustment document into the
 * bound data source. InitializeComponent binds the grid to that data source and declares the same
 * four column keys on both, so every added row appears in the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValnoLia.Documents.UI.Core;

using ValnoLia.Documents.UI.Components.Document.Control.Grid;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using ValnoLia.Documents.Client.Common;
using ValnoLia.Documents.Processes.PurchaseOrder;

using System.Drawing;

namespace ValnoLia.Documents.UI.Components.Document.Forms
{
    public class EOLConfirmationForm : FormBase
    {
        private ValnoLia.Documents.WirelessDocument document;

        /// <summary>
        /// With this constructor the document stays null, so neither type test in Load matches and
        /// the grid opens empty.
        /// </summary>
        public EOLConfirmationForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clearing MdiParent keeps this dialog outside any MDI container.
        /// </summary>
        public EOLConfirmationForm(ValnoLia.Documents.WirelessDocument Document)
        {
            InitializeComponent();

            MdiParent = null;
            document = Document;
        }

        /// <summary>
        /// Read-only access to the document passed in, for callers that inspect it after the dialog
        /// closes.
        /// </summary>
        public ValnoLia.Documents.WirelessDocument Document
        {
            get { return document; }
        }

        private void NotReceivedProductsForm_Load(object sender, EventArgs e)
        {
            pictureBoxIconStop.Image = System.Drawing.SystemIcons.Exclamation.ToBitmap();
            // BeginUpdate stops the grid from repainting while columns and rows change. The
            // finally block pairs it with EndUpdate, so painting resumes even when formatting or
            // filling throws.
            gridProducts.BeginUpdate();

            try
            {
                DetailsGridBase.FormatColumn(DetailsGridBase.GetColumnByKey(gridProducts, "ProductID"), "ID", false
                    , DetailsGridBase.ColumnFormat.Integer, HAlign.Center, 0, 50);

                DetailsGridBase.FormatColumn(DetailsGridBase.GetColumnByKey(gridProducts, "Description"), "Product", false
                    , DetailsGridBase.ColumnFormat.None, HAlign.Left, 1, 200);

                DetailsGridBase.FormatColumn(DetailsGridBase.GetColumnByKey(gridProducts, "Quantity"), "Quantity", false
                    , DetailsGridBase.ColumnFormat.Integer, HAlign.Center, 2, 50);

                DetailsGridBase.FormatColumn(DetailsGridBase.GetColumnByKey(gridProducts, "Cost"), "Cost", false
        , DetailsGridBase.ColumnFormat.Decimal, HAlign.Center, 3, 50);
                // Cost stays visible only when the permission check returns FullAccess; any lower
                // level hides the column.
                Boolean hideCost = WirelessClient.ApplicationClient.ItemPermission("M026A002S001F001") != wscommon.Accessible.FullAccess;
                gridProducts.DisplayLayout.Bands[0].Columns["Cost"].Hidden = hideCost;

                // Only commodity and inventory-adjustment documents add rows, and only for details
                // with IsEOL set. The Add arguments must follow the data source's column order:
                // ProductID, Description, Quantity, Cost. Any other document type leaves the grid
                // empty.
                if (Document is CommodityWirelessDocument)
                {
                    foreach (CommodityWirelessDetail detail in (Document as CommodityWirelessDocument).Details)
                        if (detail.IsEOL)
                            dataSource.Rows.Add(detail.ProductID, detail.ShortDescription, detail.Quantity, detail.Cost);
                }
                else if (Document is ValnoLia.Documents.Processes.InvAdjustment.InvAdjustmentDocument)
                    foreach (ValnoLia.Documents.Processes.InvAdjustment.InvAdjustmentDetail detail in (Document as ValnoLia.Documents.Processes.InvAdjustment.InvAdjustmentDocument).Details)
                        if (detail.IsEOL)
                            dataSource.Rows.Add(detail.ProductID, detail.ShortDescription, detail.Quantity, detail.Cost);
            }
            catch { }
            finally
            {
                gridProducts.EndUpdate();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// No is both AcceptButton and CancelButton, so Enter and Escape both answer No. Only
        /// clicking Yes returns DialogResult.Yes.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProductID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Quantity");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Cost");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ProductID");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Description");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Quantity");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Cost");

            this.buttonClose = new Infragistics.Win.Misc.UltraButton();
            this.labelCaption = new Infragistics.Win.Misc.UltraLabel();
            this.gridProducts = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dataSource = new Infragistics.Win.UltraWinDataSource.UltraDataSource();
            this.pictureBoxIconStop = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.labelExplanation = new Infragistics.Win.Misc.UltraLabel();
            this.labelLine = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.btnYes = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridProducts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSource)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.No;
            this.buttonClose.Location = new System.Drawing.Point(431, 362);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Text = "&No";
            // 
            // labelCaption
            // 
            appearance1.FontData.BoldAsString = "True";
            this.labelCaption.Appearance = appearance1;
            this.labelCaption.Location = new System.Drawing.Point(216, 12);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new System.Drawing.Size(101, 14);
            this.labelCaption.TabIndex = 1;
            this.labelCaption.Text = "Warning!";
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
            ultraGridColumn1.Width = 58;
            ultraGridColumn2.Header.Caption = "Product";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 288;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 82;
            ultraGridColumn12.Header.VisiblePosition = 3;
            ultraGridColumn12.Width = 68;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn12});
            this.gridProducts.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            appearance2.TextHAlign = Infragistics.Win.HAlign.Left;
            this.gridProducts.DisplayLayout.CaptionAppearance = appearance2;
            this.gridProducts.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.gridProducts.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridProducts.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridProducts.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.gridProducts.Location = new System.Drawing.Point(0, 122);
            this.gridProducts.Name = "gridProducts";
            this.gridProducts.Size = new System.Drawing.Size(517, 226);
            this.gridProducts.TabIndex = 2;
            this.gridProducts.Text = "Products";
            // 
            // dataSource
            // 
            ultraDataColumn1.DataType = typeof(int);
            ultraDataColumn1.DefaultValue = 0;
            ultraDataColumn3.DataType = typeof(int);
            ultraDataColumn3.DefaultValue = 0;
            ultraDataColumn4.DataType = typeof(decimal);
            ultraDataColumn4.DefaultValue = 0m;
            this.dataSource.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4});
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
            this.labelExplanation.Size = new System.Drawing.Size(393, 14);
            this.labelExplanation.TabIndex = 0;
            this.labelExplanation.Text = "This document contains one or several products marked as End Of Life.";
            // 
            // labelLine
            // 
            this.labelLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Bump;
            this.labelLine.Location = new System.Drawing.Point(-132, 354);
            this.labelLine.Name = "labelLine";
            this.labelLine.Size = new System.Drawing.Size(649, 2);
            this.labelLine.TabIndex = 6;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(64, 52);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(364, 28);
            this.ultraLabel1.TabIndex = 7;
            this.ultraLabel1.Text = "End Of Life products should not be used when creating new documents.";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel2.Location = new System.Drawing.Point(147, 87);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(209, 14);
            this.ultraLabel2.TabIndex = 8;
            this.ultraLabel2.Text = "Would you like to proceed anyway?";
            // 
            // btnYes
            // 
            this.btnYes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnYes.Location = new System.Drawing.Point(347, 362);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(75, 23);
            this.btnYes.TabIndex = 9;
            this.btnYes.Text = "&Yes";
            // 
            // EOLConfirmationForm
            // 
            this.AcceptButton = this.buttonClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(522, 407);
            this.ControlBox = false;
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.labelLine);
            this.Controls.Add(this.labelExplanation);
            this.Controls.Add(this.pictureBoxIconStop);
            this.Controls.Add(this.gridProducts);
            this.Controls.Add(this.labelCaption);
            this.Controls.Add(this.buttonClose);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(530, 415);
            this.Name = "EOLConfirmationForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Confirmation";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.NotReceivedProductsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridProducts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSource)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraButton buttonClose;
        private Infragistics.Win.Misc.UltraLabel labelCaption;
        /// <summary>
        /// Grid bound to dataSource, with editing and deleting turned off and clicks selecting
        /// whole rows.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid gridProducts;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource dataSource;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pictureBoxIconStop;
        private Infragistics.Win.Misc.UltraLabel labelExplanation;
        private Infragistics.Win.Misc.UltraLabel labelLine;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraButton btnYes;
    }
}
