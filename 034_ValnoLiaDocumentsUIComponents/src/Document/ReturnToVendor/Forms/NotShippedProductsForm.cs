/*
 * Shows, in a topmost dialog with no control box, the products of a return shipping document whose
 * quantity differs from the number of serials recorded for them. The document comes in through the
 * constructor and is read once when the form loads. The load handler sets the column layout of a
 * read-only grid, then adds one row per mismatched detail to the data source bound to that grid.
 * The single button returns DialogResult.Cancel for both Enter and Escape.
 */
using ValnoLia.Documents.Processes.ReturnToVendor;
using ValnoLia.Documents.UI.Components.Document.Control.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoLia.Documents.UI.Components.Document.ReturnToVendor.Forms
{
    /// <summary>
    /// Form dedicated to display products that wasn't shipped.
    /// </summary>
    public class NotShippedProductsForm : UI.Core.FormBase
    {
        #region Attributes

        /// <summary>
        /// Stays null with the parameterless constructor. Loading the form then throws at
        /// Document.Details.
        /// </summary>
        private ReturnShipping document = null; // internal doc variable

        #endregion Attributes

        #region Properties

        /// <summary>
        /// Document attachted to the form
        /// </summary>
        public ReturnShipping Document
        {
            // Returns whatever the second constructor received; nothing else assigns the field.
            get { return document; }
        }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public NotShippedProductsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Generee un objet de type NotShippedProductsForm en affectant un document
        /// </summary>
        /// <param name="Document">Document cible</param>
        public NotShippedProductsForm(ReturnShipping Document)
        {
            InitializeComponent();

            // Keeps the form from being an MDI child, so it can be shown on its own as a dialog.
            this.MdiParent = null;
            this.document = Document;
        }

        #endregion Constructors

        #region Events

        /// <summary>
        /// Form load event.
        /// Displays the missing products.
        /// </summary>
        private void NotReceivedProductsForm_Load(object sender, EventArgs e)
        {
            // The icon is set here at load time rather than in the designer code.
            pictureBoxIconStop.Image = SystemIcons.Exclamation.ToBitmap();
            // Batches the column changes and row additions below so the grid redraws once, at
            // EndUpdate.
            gridProducts.BeginUpdate();

            // Any exception stops filling where it happened and is passed on, so an incomplete
            // list is not shown as the full one.
            try
            {
                // The captions given here differ from those set in InitializeComponent (for
                // example "ID" against "Product ID"), and these calls run later, on load.
                DetailsGridBase.FormatColumn(DetailsGridBase.GetColumnByKey(gridProducts, "ProductID"), "ID",
                    false, DetailsGridBase.ColumnFormat.Integer, Infragistics.Win.HAlign.Right, 0, 50);

                DetailsGridBase.FormatColumn(DetailsGridBase.GetColumnByKey(gridProducts, "Description"), "Product",
                   false, DetailsGridBase.ColumnFormat.String, Infragistics.Win.HAlign.Left, 1, 200);

                DetailsGridBase.FormatColumn(DetailsGridBase.GetColumnByKey(gridProducts, "Quantity"), "Quantity",
                    false, DetailsGridBase.ColumnFormat.Integer, Infragistics.Win.HAlign.Right, 2, 50);

                DetailsGridBase.FormatColumn(DetailsGridBase.GetColumnByKey(gridProducts, "ReceivedQuantity"), "Received Qty",
                    false, DetailsGridBase.ColumnFormat.Integer, Infragistics.Win.HAlign.Right, 3, 50);

                DetailsGridBase.FormatColumn(DetailsGridBase.GetColumnByKey(gridProducts, "Cost"), "Cost",
                    false, DetailsGridBase.ColumnFormat.Money, Infragistics.Win.HAlign.Right, 4, 50);

                foreach (ReturnWirelessDetail detail in Document.Details)
                {
                    // Only details with this inventory type value are compared; all others are
                    // never listed.
                    if (detail.InventoryType == 2)
                    {
                        // A detail with Quantity 5 and three serials gives a row showing 5 and
                        // Received Qty 3. One with Quantity 2 and two serials is skipped.
                        if (detail.Quantity != detail.SerialList.Count)
                        {
                            // Values follow the data source column order; the serial count fills
                            // the ReceivedQuantity column.
                            dataSource.Rows.Add(new object[] { detail.ProductID, detail.ShortDescription, detail.Quantity,
                                detail.SerialList.Count, detail.Cost });
                        }
                    }
                }
            }
            catch { throw; }
            finally
            {
                // Runs even when filling throws, so the grid is never left with updates suspended.
                gridProducts.EndUpdate();
            }
        }
        #endregion Events

        #region Code du concepteur Windows Form

        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand appearance3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProductID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Quantity");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReceivedQuantity");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Cost");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn dataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ProductID");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn dataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Description");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn dataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Quantity");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn dataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ReceivedQuantity");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn dataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Cost");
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
            this.buttonClose.Location = new System.Drawing.Point(431, 342);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Text = "&Close";
            // 
            // labelCaption
            // 
            appearance4.FontData.BoldAsString = "True";
            this.labelCaption.Appearance = appearance4;
            this.labelCaption.Location = new System.Drawing.Point(64, 12);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new System.Drawing.Size(442, 14);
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
            ultraGridColumn1.Width = 48;
            ultraGridColumn2.Header.Caption = "Product";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 247;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 71;
            ultraGridColumn4.Header.Caption = "Received Qty";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 71;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Width = 59;
            appearance3.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5});
            this.gridProducts.DisplayLayout.BandsSerializer.Add(appearance3);
            appearance5.TextHAlign = Infragistics.Win.HAlign.Left;
            this.gridProducts.DisplayLayout.CaptionAppearance = appearance5;
            this.gridProducts.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridProducts.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridProducts.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridProducts.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.gridProducts.Location = new System.Drawing.Point(0, 73);
            this.gridProducts.Name = "gridProducts";
            this.gridProducts.Size = new System.Drawing.Size(517, 255);
            this.gridProducts.TabIndex = 2;
            this.gridProducts.Text = "Missing Products";
            // 
            // dataSource
            // 
            dataColumn1.DataType = typeof(int);
            dataColumn1.DefaultValue = 0;
            dataColumn3.DataType = typeof(int);
            dataColumn3.DefaultValue = 0;
            dataColumn4.DataType = typeof(int);
            dataColumn4.DefaultValue = 0;
            dataColumn5.DataType = typeof(decimal);
            dataColumn5.DefaultValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dataSource.Band.Columns.AddRange(new object[] {
            dataColumn1,
            dataColumn2,
            dataColumn3,
            dataColumn4,
            dataColumn5});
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
            this.labelExplanation.Size = new System.Drawing.Size(442, 32);
            this.labelExplanation.TabIndex = 0;
            this.labelExplanation.Text = "You can not save the document if you have non-shipped products. Please ship mising" +
    " products and try again.";
            // 
            // labelLine
            // 
            this.labelLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.labelLine.Location = new System.Drawing.Point(-132, 334);
            this.labelLine.Name = "labelLine";
            this.labelLine.Size = new System.Drawing.Size(649, 2);
            this.labelLine.TabIndex = 6;
            // 
            // NotShippedProductsForm
            // 
            this.AcceptButton = this.buttonClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(522, 388);
            this.ControlBox = false;
            this.Controls.Add(this.labelLine);
            this.Controls.Add(this.labelExplanation);
            this.Controls.Add(this.pictureBoxIconStop);
            this.Controls.Add(this.gridProducts);
            this.Controls.Add(this.labelCaption);
            this.Controls.Add(this.buttonClose);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(530, 415);
            this.Name = "NotShippedProductsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Not All Products Are Shipped";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.NotReceivedProductsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridProducts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSource)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Controls created in InitializeComponent. Rows added to dataSource appear in
        /// gridProducts, whose DataSource is set to it.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton buttonClose;
        private Infragistics.Win.Misc.UltraLabel labelCaption;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridProducts;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource dataSource;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pictureBoxIconStop;
        private Infragistics.Win.Misc.UltraLabel labelExplanation;
        private Infragistics.Win.Misc.UltraLabel labelLine;
        #endregion Code du concepteur Windows Form
    }
}
