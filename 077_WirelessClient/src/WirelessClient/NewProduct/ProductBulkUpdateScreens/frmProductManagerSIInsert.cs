/*
 * Shows a grid where the user adds suggested items for a store and sets their type, plan
 * validation and discount limits. On load, a DataSet is fetched by reflection from the bulk update
 * assembly, and its "ProductSIInsertTable" is bound to the grid. Columns are then hidden or
 * relabelled depending on an optional MEF extension and the Sales.NewDiscountMode setting.
 * Entering a product ID in the Lookup cell checks it on the server and fills the rest of the row;
 * if that fails, a product picker opens instead. Other grid handlers lock cells until a product is
 * set, keep each discount within its maximum and confirm deletions, while callers read the edited
 * data through RequestDataSet.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using MelreVex.Business;
using MelreVex.Manage.Product;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using BtbBusiness = MelreVex.Business;
using BtbManageProduct = MelreVex.Manage.Product;
using Wireless = MelreVex.Wireless;

namespace WirelessClient.NewProduct.ProductBulkUpdateScreens
{
    /// <summary>
    /// Dialog form; the caller supplies the store ID and reads the grid's data back through
    /// RequestDataSet.
    /// </summary>
    public class frmProductManagerSIInsert : WirelessBaseForm
    {
        /// <summary>
        /// Store passed to the constructor; sent as the single StoreID when a product description
        /// is fetched in AfterCellUpdate.
        /// </summary>
        int CalcStoreID;
        /// <summary>
        /// Assigned only in the Load handler, so it is null until the form has loaded.
        /// </summary>
        private DataSet _localDataSet;
        /// <summary>
        /// Set true by pm_OnSelectProductEvent and read then reset by pm_Closed, which uses it to
        /// decide whether the picker closed without a choice.
        /// </summary>
        private bool Selected = false;
        /// <summary>
        /// Created only when the extension DLL exists; disposed in Dispose.
        /// </summary>
        private CompositionContainer _container;

        private System.ComponentModel.IContainer components;
        private UltraGrid dgSuggestedItems;
        private UltraButton btnCancel;
        private UltraButton btnOK;
        private UltraToolbarsManager MainToolbarsManager;
        private System.Windows.Forms.Panel WirelessBaseForm_Fill_Panel;
        private UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Bottom;

        /// <summary>
        /// Filled by Compose when the extension assembly is present, otherwise left null; the Load
        /// handler checks for null before touching extension-specific columns.
        /// </summary>
        [Import]
        private ValnoLia.Contract.Extensions.Wireless.UIP.NewProduct.IProductExtension Extension { get; set; }

        /// <summary>
        /// Compose runs before the form can load, so Extension is already set or known to be null
        /// when the Load handler reads it.
        /// </summary>
        public frmProductManagerSIInsert(int storeID)
        {
            Compose();
            InitializeComponent();
            CalcStoreID = storeID;
        }

        /// <summary>
        /// Returns the same DataSet whose table is bound to the grid, so it carries the rows as
        /// edited in the grid.
        /// </summary>
        public DataSet RequestDataSet
        {
            get { return _localDataSet; }
        }

        #region MEF

        /// <summary>
        /// Does nothing unless Client.Extensions.dll sits in the application base directory;
        /// otherwise loads that assembly, catalogs its exports and composes this form so its
        /// [Import] property is set.
        /// </summary>
        private void Compose()
        {
            if (System.IO.File.Exists(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Client.Extensions.dll")))
            {
                var catalog = new AssemblyCatalog(System.Reflection.Assembly.Load("Client.Extensions, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"));
                var batch = new CompositionBatch();
                // Registering the form itself as a part is what lets composing the batch assign
                // Extension on this instance.
                batch.AddPart(this);

                _container = new CompositionContainer(catalog);
                _container.Compose(batch);
            }
        }

        #endregion

        private void frmProductManagerSIInsert_Load(object sender, EventArgs e)
        {
            ValnoLia.Documents.UI.Core.FormBase.SetGridStyle(dgSuggestedItems);
            ValnoLia.Documents.UI.Core.FormBase.SetToolbarStyle(MainToolbarsManager);
            ValnoLia.Documents.UI.Core.ImageHelper.ReconcileToolbarImage(this.MainToolbarsManager);

            // GetSuggestedItemDataSet is found by name on ProductBulkUpdateManager and invoked
            // with no arguments; the result is cast to DataSet.
            Type type = Assembly.Load("ValnoLia.Client.ProductBulkUpdateTool").GetType("ValnoLia.Client.ProductBulkUpdateTool.ProductBulkUpdateManager");
            MethodInfo myInfoMethod = type.GetMethod("GetSuggestedItemDataSet");
            this._localDataSet = (DataSet)myInfoMethod.Invoke(type, new object[] { });
            
            // The designer band's columns are matched to this table's columns by key, so the keys
            // used by the handlers must exist in the table.
            dgSuggestedItems.DataSource = _localDataSet.Tables["ProductSIInsertTable"];

            // MEF
            if (Extension != null)
            {
                // Hide Plan Validation
                if (dgSuggestedItems.DisplayLayout.Bands[0].Columns.Exists("PlanValidation"))
                {
                    // Each change goes to the bound band when the column exists there, and
                    // otherwise to the designer band kept in BandsSerializer.
                    dgSuggestedItems.DisplayLayout.Bands[0].Columns["PlanValidation"].Hidden = true;
                }
                else
                {
                    dgSuggestedItems.DisplayLayout.BandsSerializer[0].Columns["PlanValidation"].Hidden = true;
                }

                // Hide Disc. w. Plan -> (2/8/2016) WEB-17740 - Changes in plan validations for suggested items
                #region WEB-17740 - Changes in plan validations for suggested items

                if (dgSuggestedItems.DisplayLayout.Bands[0].Columns.Exists("DiscWithPlan"))
                {
                    dgSuggestedItems.DisplayLayout.Bands[0].Columns["DiscWithPlan"].Hidden = true;
                }
                else
                {
                    dgSuggestedItems.DisplayLayout.BandsSerializer[0].Columns["DiscWithPlan"].Hidden = true;
                }

                // Hide Max Disc. w. Plan -> (2/8/2016) WEB-17740 - Changes in plan validations for suggested items
                if (dgSuggestedItems.DisplayLayout.Bands[0].Columns.Exists("MaxDiscWithPlan"))
                {
                    dgSuggestedItems.DisplayLayout.Bands[0].Columns["MaxDiscWithPlan"].Hidden = true;
                }
                else
                {
                    dgSuggestedItems.DisplayLayout.BandsSerializer[0].Columns["MaxDiscWithPlan"].Hidden = true;
                }

                #endregion

                // Set Disc. w/o Plan
                if (dgSuggestedItems.DisplayLayout.Bands[0].Columns.Exists("DiscWithOutPlan"))
                {
                    // With an extension loaded, the no-plan discount captions come from the
                    // extension's strings instead of the designer captions.
                    dgSuggestedItems.DisplayLayout.Bands[0].Columns["DiscWithOutPlan"].Header.Caption = Extension.GetString(ValnoLia.Contract.Extensions.Wireless.UIP.NewProduct.NewProductEnums.Column_AllowedDiscountPriceWithoutPlan);
                }
                else
                {
                    dgSuggestedItems.DisplayLayout.BandsSerializer[0].Columns["DiscWithOutPlan"].Header.Caption = Extension.GetString(ValnoLia.Contract.Extensions.Wireless.UIP.NewProduct.NewProductEnums.Column_AllowedDiscountPriceWithoutPlan);
                }

                // Set Max Disc. w/o Plan
                if (dgSuggestedItems.DisplayLayout.Bands[0].Columns.Exists("MaxDiscWithOutPlan"))
                {
                    dgSuggestedItems.DisplayLayout.Bands[0].Columns["MaxDiscWithOutPlan"].Header.Caption = Extension.GetString(ValnoLia.Contract.Extensions.Wireless.UIP.NewProduct.NewProductEnums.Column_MaxAllowedDiscountPriceWithoutPlan);
                }
                else
                {
                    dgSuggestedItems.DisplayLayout.BandsSerializer[0].Columns["MaxDiscWithOutPlan"].Header.Caption = Extension.GetString(ValnoLia.Contract.Extensions.Wireless.UIP.NewProduct.NewProductEnums.Column_MaxAllowedDiscountPriceWithoutPlan);
                }
            }

            #region WEB 16544 - New Discount Mode

            // When the new discount mode is on, both max-discount columns are hidden whether or
            // not an extension is loaded.
            if ((bool)Wireless.Client.Config.GetConfigurationParameter("Sales.NewDiscountMode"))
            {
                if (dgSuggestedItems.DisplayLayout.Bands[0].Columns.Exists("MaxDiscWithPlan"))
                {
                    dgSuggestedItems.DisplayLayout.Bands[0].Columns["MaxDiscWithPlan"].Hidden = true;
                }

                if (dgSuggestedItems.DisplayLayout.Bands[0].Columns.Exists("MaxDiscWithOutPlan"))
                {
                    dgSuggestedItems.DisplayLayout.Bands[0].Columns["MaxDiscWithOutPlan"].Hidden = true;
                }
            }

            #endregion
        }

        /// <summary>
        /// Acts only on Lookup cells that hold a value, turning a typed product ID into a filled
        /// row or, when that fails, opening the product picker.
        /// </summary>
        private void dgSuggestedItems_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key == "Lookup")
            {
                if (e.Cell.Value != DBNull.Value)
                {
                    try
                    {
                        bool isValid = false;

                        // Any exception from here on, including int.Parse failing on non-numeric
                        // text such as the single space written by ClickCellButton, lands in the
                        // catch and opens the picker.
                        int productID = int.Parse(e.Cell.Value.ToString());

                        // If the server reports the product as not valid, the row is left
                        // unchanged and no picker opens.
                        isValid = Wireless.Client.TransportFacade.GetProductManager().ServiceOperation((o) => o.IsValidSuggestItem(productID));

                        if (isValid)
                        {
                            // Per the designer value lists, Type 1 shows as "Optional-Default" and
                            // PlanValidation 1 as "With and w/o Plan".
                            e.Cell.Row.Cells["ProductID"].Value = productID;
                            e.Cell.Row.Cells["Type"].Value = 1;
                            e.Cell.Row.Cells["PlanValidation"].Value = 1;

                            Hashtable hsh = new Hashtable();
                            hsh["ProductID"] = new int[] { productID };
                            hsh["StoreID"] = new int[] { CalcStoreID };
                            hsh["CostEvaluationMethod"] = (int)Wireless.Client.Config.GetConfigurationParameter("Sales.CostEvaluationMethod");
                            hsh["FromSuggestedItem"] = true;

                            // ProductID and StoreID go as single-element arrays, and only the
                            // first description returned is used.
                            Wireless.Business.Sales.ProductDescription product = ((Wireless.Business.Sales.ProductDescription[])Wireless.Client.TransportFacade.CallDac("CashRegister.ReceiveProductDescription", hsh))[0];

                            e.Cell.Row.Cells["FullDescription"].Value = e.Cell.Row.Cells["ShortDescription"].Value = product.ShortDescription;

                            decimal discount = 0;
                            // Maximum discount as a percentage of the sale price, e.g. SalePrice
                            // 200 and MinPrice 150 give (50 * 100) / 200 = 25, shown as 25.000%; a
                            // zero sale price leaves it at 0 instead of dividing by zero.
                            if (product.SalePrice != 0)
                                discount = ((product.SalePrice - product.MinPrice) * 100) / product.SalePrice;
                            // The same maximum is written to both the with-plan and without-plan
                            // columns.
                            e.Cell.Row.Cells["MaxDiscWithOutPlan"].Value = e.Cell.Row.Cells["MaxDiscWithPlan"].Value = discount;

                            // Committing the row raises AfterRowUpdate, which disables the Lookup
                            // cell for this row.
                            e.Cell.Row.Update();
                        }
                    }
                    catch
                    {
                        InvokeProductManager();
                    }
                }
            }
        }

        /// <summary>
        /// Shows the product picker modally with this form as owner and disposes it once ShowDialog
        /// returns. The two event handlers decide whether the active row gets a product ID or is
        /// deleted.
        /// </summary>
        private void InvokeProductManager()
        {
            ProductManager pm = new ProductManager(ApplicationClient.Instance);
            pm.MdiParent = null;
            pm.OnSelectProductEvent += new BtbBusiness.OnSelectProductDelegate(pm_OnSelectProductEvent);
            pm.Closed += new EventHandler(pm_Closed);
            pm.ShowDialog(this);
            pm.Dispose();
        }

        private void pm_OnSelectProductEvent(Ps_ProductsItem product)
        {
            // Writes the chosen product's ID as text into the active row's Lookup cell.
            dgSuggestedItems.ActiveRow.Cells["Lookup"].Value = product.ID.ToString();
            Selected = true;
        }

        private void pm_Closed(object sender, EventArgs e)
        {
            if (!Selected)
            {
                // Closing the picker without choosing a product removes the row that triggered it.
                dgSuggestedItems.ActiveRow.Delete(false);
            }

            // Reset so the next picker starts with no selection recorded.
            Selected = false;
        }

        private void dgSuggestedItems_AfterRowUpdate(object sender, RowEventArgs e)
        {
            // Once a row is committed, its Lookup cell can no longer be edited.
            e.Row.Cells["Lookup"].Activation = Activation.Disabled;
        }

        /// <summary>
        /// Type, plan validation and all four discount cells cannot be edited until the row has a
        /// ProductID; a new row's DBNull value gives an empty string from ToString and is treated
        /// like "0".
        /// </summary>
        private void dgSuggestedItems_BeforeEnterEditMode(object sender, CancelEventArgs e)
        {
            UltraGridRow row = dgSuggestedItems.ActiveRow;
            UltraGridCell cell = dgSuggestedItems.ActiveCell;

            #region WEB-17740 - Changes in plan validations for suggested items

            if (cell.Column.Key == "Type" || cell.Column.Key == "PlanValidation" || cell.Column.Key == "DiscWithPlan" || cell.Column.Key == "MaxDiscWithPlan" || cell.Column.Key == "DiscWithOutPlan" || cell.Column.Key == "MaxDiscWithOutPlan")
            {
                if (row.Cells["ProductID"].Value.ToString() == string.Empty || row.Cells["ProductID"].Value.ToString() == "0")
                {
                    e.Cancel = true;
                }

            }

            #endregion
        }

        private void dgSuggestedItems_ClickCellButton(object sender, CellEventArgs e)
        {
            // For a row with no product yet (empty, 0 or -1), the Lookup button writes a single
            // space and leaves edit mode. The Lookup value cannot be parsed as a number, which
            // routes to the catch in AfterCellUpdate and the product picker.
            if (e.Cell.Row.Cells["ProductID"].Value.ToString() == string.Empty || e.Cell.Row.Cells["ProductID"].Value.ToString() == "0" || e.Cell.Row.Cells["ProductID"].Value.ToString() == "-1")
            {
                e.Cell.Value = " ";
                dgSuggestedItems.PerformAction(UltraGridAction.ExitEditMode);
            }
        }

        /// <summary>
        /// Keeps DiscWithOutPlan no higher than MaxDiscWithOutPlan. With a maximum of 25, entering
        /// 30 as the discount is cancelled with a message; with a discount of 15, lowering the
        /// maximum to 10 is cancelled too. The with-plan columns are not checked here.
        /// </summary>
        private void dgSuggestedItems_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            switch (e.Cell.Column.Key)
            {
                case "DiscWithOutPlan":

                    if (e.NewValue != DBNull.Value && (decimal)e.NewValue > (decimal)e.Cell.Row.Cells["MaxDiscWithOutPlan"].Value)
                    {
                        e.Cancel = true;
                        MessageBox.Show(Wireless.Client.ResManager.GetString(Wireless.Client.ResourceMessage.ThisValueIsHigherThanTheMaximumPermittedWithOutPlan), Wireless.Client.ResManager.DefaultMessageCaption);
                    }

                    break;

                case "MaxDiscWithOutPlan":

                    if (e.NewValue != DBNull.Value && (decimal)e.NewValue < (decimal)e.Cell.Row.Cells["DiscWithOutPlan"].Value)
                    {
                        e.Cancel = true;
                        MessageBox.Show(Wireless.Client.ResManager.GetString(Wireless.Client.ResourceMessage.ThisValueIsLowerThanTheMarketPriceWitheOutPlan), Wireless.Client.ResManager.DefaultMessageCaption);
                    }

                    break;
            }
        }

        /// <summary>
        /// Invalid input in a discount cell is replaced rather than kept. Each discount falls back
        /// to 0, each maximum to its matching discount, and edit mode is left. Any other column
        /// restores its original value and stays in edit mode.
        /// </summary>
        private void dgSuggestedItems_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            string key = dgSuggestedItems.ActiveCell.Column.Key;
            UltraGridCell cell = dgSuggestedItems.ActiveCell;

            e.StayInEditMode = false;

            if (key == "DiscWithPlan")
            {
                cell.Value = 0m;
            }
            else if (key == "MaxDiscWithPlan")
            {
                cell.Value = cell.Row.Cells["DiscWithPlan"].Value;
            }
            else if (key == "DiscWithOutPlan")
            {
                cell.Value = 0m;
            }
            else if (key == "MaxDiscWithOutPlan")
            {
                cell.Value = cell.Row.Cells["DiscWithOutPlan"].Value;
            }
            else
            {
                e.StayInEditMode = true;
                e.RestoreOriginalValue = true;
            }

            // Suppresses the grid's own error message in every case.
            e.RaiseErrorEvent = false;
        }

        private void MainToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            // The "Delete" key is shared by the toolbar button and the grid's popup menu entry;
            // both delete the active row if one exists.
            if (e.Tool.Key == "Delete")
            {
                if (dgSuggestedItems.ActiveRow != null)
                {
                    dgSuggestedItems.ActiveRow.Delete(false);
                }
            }
        }

        private void dgSuggestedItems_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // Replaces the grid's built-in prompt with a localized OK/Cancel box; any answer other
            // than OK cancels the deletion.
            e.DisplayPromptMsg = false;
            e.Cancel = (MessageBox.Show(Wireless.Client.ResManager.GetString(Wireless.Client.ResourceMessage.AreYouSureToDeleteSuggestedItem), Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK);
        }

        private void dgSuggestedItems_MouseDown(object sender, MouseEventArgs e)
        {
            #region Deselect excessive item

            if (dgSuggestedItems.Rows.Count == 0)
                return; //nada que hacer, un empty dataset

            Type type = null;
            // The first cell's runtime type serves as the hit-test context, so a null context
            // means the click did not land on a data cell.
            type = dgSuggestedItems.Rows[0].Cells[0].GetType();

            if (dgSuggestedItems.DisplayLayout.UIElement.ElementFromPoint(e.Location).GetContext(type) == null)
                return; //estoy seleccionando afuera de las filas con datos

            //cuando llegamos aca es porque ya tenemos al menos una fila en el grid (datasource) con valor para seleccionar
            if (dgSuggestedItems.Selected.Rows.Count > 0)
            {
                // Only the first selected row is deselected.
                dgSuggestedItems.Selected.Rows[0].Selected = false;
            }
            // Lets pending window messages run before the grid goes on handling the click.
            Application.DoEvents();

            #endregion
        }

        private void dgSuggestedItems_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            #region WEB-17740 - Changes in plan validations for suggested items

            // Rows whose PlanValidation is 0 ("With Plan only") get their no-plan discount cells
            // disabled; a non-int value such as DBNull skips this check.
            if (e.Cell.Row.Cells["PlanValidation"].Value is int && (int)e.Cell.Row.Cells["PlanValidation"].Value == 0)
            {
                if (e.Cell.Equals(e.Cell.Row.Cells["DiscWithOutPlan"]) || e.Cell.Equals(e.Cell.Row.Cells["MaxDiscWithOutPlan"]))
                {
                    e.Cell.Activation = Activation.Disabled;
                    return;
                }
            }

            // In all other rows these cells are re-enabled on each activation, so changing
            // PlanValidation away from 0 unlocks them the next time they are entered.
            if (e.Cell.Equals(e.Cell.Row.Cells["DiscWithOutPlan"]) || e.Cell.Equals(e.Cell.Row.Cells["MaxDiscWithOutPlan"]))
            {
                e.Cell.Activation = Activation.AllowEdit;
                return;
            }

            #endregion
        }

        #region Dispose

        /// <summary>
        /// Disposes the designer components and, when one was created, the MEF container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
                if (_container != null)
                    _container.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// The band columns, value lists and toolbar tool keys set up here are the keys that the
        /// Load handler and the event handlers look up by name.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProductID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Lookup");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ShortDescription");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FullDescription");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Type", -1, 21319688);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PlanValidation", -1, 21319688);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DiscWithPlan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MaxDiscWithPlan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DiscWithOutPlan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MaxDiscWithOutPlan");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(21319688);
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(21319688);
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popup");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            this.dgSuggestedItems = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.btnOK = new Infragistics.Win.Misc.UltraButton();
            this.MainToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.WirelessBaseForm_Fill_Panel = new System.Windows.Forms.Panel();
            this._WirelessBaseForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._WirelessBaseForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._WirelessBaseForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSuggestedItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainToolbarsManager)).BeginInit();
            this.WirelessBaseForm_Fill_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new System.Drawing.Point(76, 237);
            this.btnAccept.Size = new System.Drawing.Size(10, 12);
            // 
            // dgSuggestedItems
            // 
            this.dgSuggestedItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.MainToolbarsManager.SetContextMenuUltra(this.dgSuggestedItems, "popup");
            this.dgSuggestedItems.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.Width = 51;
            ultraGridColumn2.Header.Caption = "PID";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn2.Width = 60;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn3.Header.Caption = "Description";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 112;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn4.Width = 62;
            ultraGridColumn5.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn5.Width = 73;
            ultraGridColumn6.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            ultraGridColumn6.Header.Caption = "Plan Validation";
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn6.Width = 99;
            ultraGridColumn6.ValueList = valueList2;
            ultraGridColumn7.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            ultraGridColumn7.Format = "0.000\\%";
            ultraGridColumn7.Header.Caption = "Disc. w. Plan";
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.MaskInput = "nnnnnnnnn.nnn";
            ultraGridColumn7.Width = 75;
            ultraGridColumn8.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            ultraGridColumn8.Format = "0.000\\%";
            ultraGridColumn8.Header.Caption = "Max Disc. w. Plan";
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn8.MaskInput = "nnnnnnnnn.nnn";
            ultraGridColumn8.Width = 99;
            ultraGridColumn9.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            ultraGridColumn9.Format = "0.000\\%";
            ultraGridColumn9.Header.Caption = "Disc. w/o Plan";
            ultraGridColumn9.Header.VisiblePosition = 8;
            ultraGridColumn9.MaskInput = "nnnnnnnnn.nnn";
            ultraGridColumn9.Width = 80;
            ultraGridColumn10.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            ultraGridColumn10.Format = "0.000\\%";
            ultraGridColumn10.Header.Caption = "Max Disc. w/o Plan";
            ultraGridColumn10.Header.VisiblePosition = 9;
            ultraGridColumn10.MaskInput = "nnnnnnnnn.nnn";
            ultraGridColumn10.Width = 105;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10});
            ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.dgSuggestedItems.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.dgSuggestedItems.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.dgSuggestedItems.DisplayLayout.MaxColScrollRegions = 1;
            this.dgSuggestedItems.DisplayLayout.MaxRowScrollRegions = 1;
            this.dgSuggestedItems.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.dgSuggestedItems.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.dgSuggestedItems.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            appearance1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dgSuggestedItems.DisplayLayout.Override.TemplateAddRowAppearance = appearance1;
            valueList1.Key = "Type";
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "Mandatory";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "Optional-Default";
            valueListItem3.DataValue = 2;
            valueListItem3.DisplayText = "Optional";
            valueList1.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            valueList2.Key = "PlanValidation";
            valueListItem4.DataValue = 0;
            valueListItem4.DisplayText = "With Plan only";
            valueListItem5.DataValue = 1;
            valueListItem5.DisplayText = "With and w/o Plan";
            valueListItem6.DataValue = 2;
            valueListItem6.DisplayText = "W/o Plan only";
            valueList2.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5,
            valueListItem6});
            this.dgSuggestedItems.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList1,
            valueList2});
            this.dgSuggestedItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dgSuggestedItems.Location = new System.Drawing.Point(1, 2);
            this.dgSuggestedItems.Name = "dgSuggestedItems";
            this.dgSuggestedItems.Size = new System.Drawing.Size(724, 199);
            this.dgSuggestedItems.TabIndex = 1;
            this.dgSuggestedItems.Text = "ultraGrid1";
            this.dgSuggestedItems.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgSuggestedItems_AfterCellUpdate);
            this.dgSuggestedItems.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.dgSuggestedItems_AfterRowUpdate);
            this.dgSuggestedItems.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgSuggestedItems_ClickCellButton);
            this.dgSuggestedItems.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.dgSuggestedItems_BeforeCellActivate);
            this.dgSuggestedItems.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.dgSuggestedItems_BeforeEnterEditMode);
            this.dgSuggestedItems.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.dgSuggestedItems_BeforeCellUpdate);
            this.dgSuggestedItems.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.dgSuggestedItems_BeforeRowsDeleted);
            this.dgSuggestedItems.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.dgSuggestedItems_CellDataError);
            this.dgSuggestedItems.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgSuggestedItems_MouseDown);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(625, 207);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(544, 207);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            // 
            // MainToolbarsManager
            // 
            this.MainToolbarsManager.DesignerFlags = 1;
            this.MainToolbarsManager.DockWithinContainer = this;
            this.MainToolbarsManager.DockWithinContainerBaseType = typeof(WirelessBaseForm);
            this.MainToolbarsManager.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1});
            ultraToolbar1.Text = "MainToolbar";
            this.MainToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            buttonTool2.SharedPropsInternal.Caption = "Delete";
            buttonTool2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            popupMenuTool1.SharedPropsInternal.Caption = "popup";
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3});
            this.MainToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2,
            popupMenuTool1});
            this.MainToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.MainToolbarsManager_ToolClick);
            // 
            // WirelessBaseForm_Fill_Panel
            // 
            this.WirelessBaseForm_Fill_Panel.Controls.Add(this.btnCancel);
            this.WirelessBaseForm_Fill_Panel.Controls.Add(this.btnOK);
            this.WirelessBaseForm_Fill_Panel.Controls.Add(this.dgSuggestedItems);
            this.WirelessBaseForm_Fill_Panel.Controls.Add(this.btnAccept);
            this.WirelessBaseForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.WirelessBaseForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WirelessBaseForm_Fill_Panel.Location = new System.Drawing.Point(0, 25);
            this.WirelessBaseForm_Fill_Panel.Name = "WirelessBaseForm_Fill_Panel";
            this.WirelessBaseForm_Fill_Panel.Size = new System.Drawing.Size(723, 236);
            this.WirelessBaseForm_Fill_Panel.TabIndex = 0;
            this.WirelessBaseForm_Fill_Panel.Controls.SetChildIndex(this.btnAccept, 0);
            this.WirelessBaseForm_Fill_Panel.Controls.SetChildIndex(this.dgSuggestedItems, 0);
            this.WirelessBaseForm_Fill_Panel.Controls.SetChildIndex(this.btnOK, 0);
            this.WirelessBaseForm_Fill_Panel.Controls.SetChildIndex(this.btnCancel, 0);
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Left
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 25);
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Left";
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 236);
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.MainToolbarsManager;
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Right
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(723, 25);
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Right";
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 236);
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.MainToolbarsManager;
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Top
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Top";
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(723, 25);
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.MainToolbarsManager;
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Bottom
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 261);
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Bottom";
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(723, 0);
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.MainToolbarsManager;
            // 
            // frmProductManagerSIInsert
            // 
            this.AcceptButton = null;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(723, 261);
            this.Controls.Add(this.WirelessBaseForm_Fill_Panel);
            this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Bottom);
            this.MinimumSize = new System.Drawing.Size(731, 288);
            this.Name = "frmProductManagerSIInsert";
            this.ShowInTaskbar = false;
            this.Text = "Product Suggested Items Update Mode - Add Suggested Item(s)";
            this.Load += new System.EventHandler(this.frmProductManagerSIInsert_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSuggestedItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainToolbarsManager)).EndInit();
            this.WirelessBaseForm_Fill_Panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
