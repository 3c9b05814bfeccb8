using System;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using ValnoLia.Client.Branding;
using ValnoLia.Client.ProductCatalog;
using ValnoLia.Documents.Processes.InvAdjustment;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Forms;
using static ValnoLia.ProductCatalogService.Contract.ProductCatalogResponse;

namespace ValnoLia.Documents.UI.Components.Document.Control.Grid
{
    /// <summary>
    /// Details grid of the inventory adjustments (add and subtract): one line per product, with the
    /// serials of a serialized product under it. Products come from the product lookup, either one
    /// by one or from a shipment file (ImportAdd for goods coming into the receiving store,
    /// ImportSubstract for goods leaving the sending store).
    /// </summary>
    public class InvAdjAddGrid : DocumentDetailsGridBase
    {
        private ProductLookupComponent lookupComponent;

        public InvAdjAddGrid()
            : base()
        {
        }

        /// <summary>The adjustment shown, or null when the grid shows another document.</summary>
        public new InvAdjustmentDocument Document
        {
            get { return base.Document as InvAdjustmentDocument; }
        }

        public override void OnSetupGrid()
        {
            base.OnSetupGrid();

            if (DesignMode || Document == null)
                return;

            try
            {
                lookupComponent = new ProductLookupComponent(Form, Document.DocumentTypeID);
                lookupComponent.OnProductSelected += new ProductLookupComponent.ProductSelected(LookupComponent_OnProductSelected);

                // The line's own columns, as the other document grids show theirs; a product is
                // typed into Lookup (or chosen through its button) on the add row.
                DataBindings.Add("AllowAddItem", Document, "IsAllowAddItem", true, DataSourceUpdateMode.OnPropertyChanged);
                HideAllColumns(this);
                FormatColumn("Lookup", "Lookup", true, ColumnFormat.General, HAlign.Left, 0, 70, false, true);
                FormatColumn("UPC", "UPC", false, ColumnFormat.General, HAlign.Right, 1, 100, false, true);
                FormatColumn(WorkspaceCore.GetConfigurationParameterBool("Documents.FullDescription") ? "FullDescription" : "ShortDescription", "Description", false, ColumnFormat.General, HAlign.Left, 2, 165, false, true);
                FormatColumn("Quantity", "Quantity", true, ColumnFormat.Integer, HAlign.Left, 3, 70, false, true);
                SetColumnEditButton(GetColumnByKey("Lookup"));
                SetColumnTabOrder("Lookup", 0);
                SetColumnTabOrder("Quantity", 1);
                HideAllColumns(DisplayLayout.Bands["SerialList"]);
                FormatColumn(DisplayLayout.Bands["SerialList"], "Serial1", "Serial", false, ColumnFormat.General, HAlign.Left, 0, 200);
                SetColumnVisible(GetColumnByKey("Serial1", DisplayLayout.Bands["SerialList"]), true);
                UpdateLookupColumn();
                UpdateMode = UpdateMode.OnCellChange;
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        /// <summary>A line's Lookup shows its product's code.</summary>
        private void UpdateLookupColumn()
        {
            foreach (UltraGridRow row in Rows)
                row.Cells["Lookup"].Value = Convert.ToString(row.Cells["ProductID"].Value);
        }

        /// <summary>A code typed into Lookup is looked up at the adjusted store.</summary>
        protected override void OnAfterCellUpdate(CellEventArgs e)
        {
            base.OnAfterCellUpdate(e);
            string value = Convert.ToString(e.Cell.Value).Trim();
            if (e.Cell.Column.Key == "Lookup" && e.Cell.Row.Band.Index == 0 && value.Length > 0 && (int)e.Cell.Row.Cells["ProductID"].Value <= 0)
            {
                try
                {
                    lookupComponent.InvAdjLookupProduct(value, Document is InvAdjustmentAdd ? Document.ReceiverCode : Document.SenderCode, Document.DocumentTypeID, Document.ReconciliationType, 0);
                }
                catch (Exception ex)
                {
                    WorkspaceCore.HandleException(ex);
                }
            }
        }

        /// <summary>Lookup's button chooses the product in the product manager.</summary>
        protected override void OnClickCellButton(CellEventArgs e)
        {
            if (e.Cell.Column.Key == "Lookup" && !ReadOnly)
                lookupComponent.ShowProductManager(e.Cell.Text ?? string.Empty, -1);
            base.OnClickCellButton(e);
        }

        /// <summary>The add row a code was typed into lands on the product's own line: the row itself goes.</summary>
        protected override void OnAfterRowUpdate(RowEventArgs e)
        {
            base.OnAfterRowUpdate(e);
            if (e.Row.Band.Index == 0 && (int)e.Row.Cells["ProductID"].Value <= 0)
                e.Row.Delete(false);
        }

        /// <summary>
        /// Writes the edits of the active row to its detail, so a save or post sees them.
        /// </summary>
        public void CommintRow()
        {
            try
            {
                UpdateData();
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        /// <summary>Imports a shipment file into an add adjustment: the goods of the receiving store.</summary>
        public void ImportAdd()
        {
            if (Document != null)
                ImportFile(Document.ReceiverCode);
        }

        /// <summary>Imports a shipment file into a subtract adjustment: the goods of the sending store.</summary>
        public void ImportSubstract()
        {
            if (Document != null)
                ImportFile(Document.SenderCode);
        }

        /// <summary>
        /// Asks for the file, then passes it to the product lookup, which looks its serials up at
        /// the location and raises OnProductSelected for each product found.
        /// </summary>
        private void ImportFile(int locationId)
        {
            if (lookupComponent == null)
                return;

            string filePath;
            using (OpenFileDialog dlgFileOpen = new OpenFileDialog())
            {
                dlgFileOpen.Multiselect = false;
                dlgFileOpen.RestoreDirectory = true;
                dlgFileOpen.Filter =
                    "Excel files 2007 (*.xlsx)|*.xlsx|Excel files (*.xls)|*.xls|CSV files (*.csv)|*.csv|All files (*.*)|*.*";

                if (dlgFileOpen.ShowDialog() != DialogResult.OK)
                    return;

                filePath = dlgFileOpen.FileName;
            }

            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
                return;

            LoadingProgressForm loadingForm = null;
            try
            {
                loadingForm = new LoadingProgressForm();
                loadingForm.TopMost = false;
                loadingForm.Show(this);

                BeginUpdate();
                try
                {
                    // The -1 vendor means no vendor: the serials are looked up at the location only.
                    lookupComponent.LookupProductSerialList(Document, File.ReadAllBytes(filePath), Path.GetFileName(filePath), -1, locationId, loadingForm);
                }
                finally
                {
                    EndUpdate();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, BrandingManager.BrandModel.ApplicationName + " Message");
            }
            finally
            {
                if (loadingForm != null)
                    loadingForm.Close();
            }
        }

        /// <summary>
        /// Adds a looked-up product: a serialized product adds its serial to the product's line
        /// (a new line for its first serial, a serial already listed is skipped), any other
        /// product adds one to its line's quantity.
        /// </summary>
        private void LookupComponent_OnProductSelected(ProductRow Product, ProductRow LinkedSIM)
        {
            if (Product == null || Document == null)
                return;

            try
            {
                int productId = int.Parse(Product.Code);
                bool serialized = !Product.IsSerialNull() && !string.IsNullOrEmpty(Product.Serial);

                InvAdjustmentDetail detail = null;
                foreach (InvAdjustmentDetail d in Document.Details)
                {
                    if (d.ProductID == productId)
                    {
                        detail = d;
                        break;
                    }
                }

                if (detail == null)
                {
                    detail = ValnoLia.Documents.DocumentFactory.NewCommodityDetail(Document) as InvAdjustmentDetail;
                    if (detail == null)
                        return;

                    // In the document's lines first: a line's setters find their document through them.
                    Document.Details.Add(detail);
                    detail.LastVersionID = Product.VersionID;
                    detail.ProductID = productId;
                    detail.UPC = Product.UPC;
                    detail.FullDescription = Product.FullName;
                    detail.ShortDescription = Product.ShortName;
                    detail.Cost = Product.Cost;
                    detail.MinPrice = Product.MinPrice;
                    detail.SystemCategory = Product.SystemCategoryID;
                    detail.InventoryType = Product.InventoryTypeID;
                    detail.Quantity = 0;
                }

                if (serialized)
                {
                    foreach (InvSerialProduct serial in detail.SerialList)
                    {
                        if (string.Equals(serial.Serial1, Product.Serial, StringComparison.OrdinalIgnoreCase))
                            return;
                    }

                    InvSerialProduct newSerial = detail.SerialList.AddNew();
                    if (newSerial != null)
                    {
                        newSerial.Serial1 = Product.Serial;
                    }
                    detail.Quantity = detail.SerialList.Count;
                }
                else
                {
                    detail.Quantity += 1;
                }
                UpdateLookupColumn();
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }
    }
}
