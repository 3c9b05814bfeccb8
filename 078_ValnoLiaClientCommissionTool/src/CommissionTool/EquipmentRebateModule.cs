/*
 * Equipment-rebate mode of the commission tool, built on BaseModuleClass, whose grid, combo
 * controls and helpers it uses. FillControl loads products for a carrier, and InitialControls
 * prepares the filter combos. Search returns a DataSet from the service with mode
 * "EquipmentRebate", and InitialBand lays out its grid band. ChangeValues applies bulk rebate and
 * date edits to the selected rows. Save sends only the changed rows to the service as
 * ProductServicePlan items, and Properties opens the product editor for one row.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using MelreVex.Wireless.UIP.Locations;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Service;
using MelreVex.Wireless.Service.Facade.Interfaces;
using BusinessBase;
using MelreVex.Business;

namespace ValnoLia.Client.CommissionTool.CommissionTool
{
    public class EquipmentRebateModule : BaseModuleClass
    {
        /// <summary>
        /// Holds the row most recently adjusted by an ADD or SUB in ChangeValues. Because it is a
        /// field, its value carries over from one call to the next.
        /// </summary>
        private UltraGridRow currentRow;

        public EquipmentRebateModule(CommissionTool tool,
                                     UltraGrid ultraGrid,
                                     Carrier carrier,
                                     ComboGridControl cgcMarkets,
                                     ComboGridControl cgcPlanGroups,
                                     ComboGridControl cgcPlanOptions,
                                     ComboGridControl cgcProducts,
                                     ComboGridControl cgcContractType,
                                     ComboGridControl cgcContractTerm,
                                     LocationTreeControl cgcLocations,
                                     Label lblLocations)
            : base(tool, ultraGrid, carrier, cgcMarkets, cgcPlanGroups, cgcPlanOptions, 
              cgcProducts, cgcContractType, cgcContractTerm, cgcLocations, lblLocations)
        {
            // The mode caption comes from the resource key "ModeString3_EquipRebate".
            ModeString = ValnoLia.Client.CommissionTool.Properties.Resources.ResourceManager.GetString("ModeString3_EquipRebate");
        }

        public override void InitialBand(UltraGridBand band, System.Collections.ArrayList _columns, Carrier carrier)
        {
            // The base helper runs first, then this mode's own column settings follow.
            SetRowsInvisibleInColumnChooser(band.Columns);

            // These key columns are hidden but stay in the data, because GetEquipmentRebate reads
            // them from each changed row when saving.
            band.Columns["CarrierID"].Hidden = true;
            band.Columns["MarketsID_GUID"].Hidden = true;
            band.Columns["ServicePlanGroupsID"].Hidden = true;
            band.Columns["ContractTypesID"].Hidden = true;
            band.Columns["ContractTermsID"].Hidden = true;
            band.Columns["ServicePlanID"].Hidden = true;
            band.Columns["RebateID"].Hidden = true;
            band.Columns["CarrierName"].Hidden = true;
            band.Columns["LocationId"].Hidden = true;



            //Markets
            band.Columns["MarketName"].CellActivation = Activation.NoEdit;
            band.Columns["MarketName"].Header.Caption = "Market";
            band.Columns["MarketName"].TabStop = false;
            band.Columns["MarketName"].Header.VisiblePosition = 0;
            band.Columns["MarketName"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            //ContractTerms
            band.Columns["Term"].CellActivation = Activation.NoEdit;
            band.Columns["Term"].Header.Caption = "Contract Term";
            band.Columns["Term"].TabStop = false;
            band.Columns["Term"].Header.VisiblePosition = 1;
            band.Columns["Term"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            //Contract Type
            band.Columns["ContractTypeName"].CellActivation = Activation.NoEdit;
            band.Columns["ContractTypeName"].Header.Caption = "Contract Type";
            band.Columns["ContractTypeName"].TabStop = false;
            band.Columns["ContractTypeName"].Header.VisiblePosition = 2;
            band.Columns["ContractTypeName"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            //PlanGroups
            band.Columns["GroupName"].CellActivation = Activation.NoEdit;
            band.Columns["GroupName"].Header.Caption = "Group";
            band.Columns["GroupName"].TabStop = false;
            band.Columns["GroupName"].Header.VisiblePosition = 3;
            band.Columns["GroupName"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            //PlanOptions
            band.Columns["ServicePlanName"].CellActivation = Activation.NoEdit;
            band.Columns["ServicePlanName"].Header.Caption = "Service Plan";
            band.Columns["ServicePlanName"].TabStop = false;
            band.Columns["ServicePlanName"].Header.VisiblePosition = 4;
            // MonthlyFee is made read-only here, inside the plan block. Its caption, format and
            // position are set further down.
            band.Columns["MonthlyFee"].CellActivation = Activation.NoEdit;
            band.Columns["ServicePlanName"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            //Products
            band.Columns["ProductID"].CellActivation = Activation.NoEdit;
            band.Columns["ProductID"].TabStop = false;
            band.Columns["ProductID"].Header.VisiblePosition = 5;
            band.Columns["ProductID"].Header.Caption = "Product ID";
            band.Columns["ProductID"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            band.Columns["ShortDescription"].CellActivation = Activation.NoEdit;
            band.Columns["ShortDescription"].TabStop = false;
            band.Columns["ShortDescription"].Header.VisiblePosition = 6;
            band.Columns["ShortDescription"].Header.Caption = "Product Name";
            band.Columns["ShortDescription"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            //Location
            band.Columns["LocationName"].CellActivation = Activation.NoEdit;
            band.Columns["LocationName"].Header.Caption = "Store";
            band.Columns["LocationName"].TabStop = false;
            band.Columns["LocationName"].Header.VisiblePosition = 7;
            band.Columns["LocationName"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;


            //MonthlyFee
            band.Columns["MonthlyFee"].Header.Caption = "Monthly Fee";
            // The currency pattern shows two decimals, so 12.5 appears as $12.50 before
            // localization.
            band.Columns["MonthlyFee"].Format = lhelper.LocalizeCurFormat("$####0.00");
            band.Columns["MonthlyFee"].TabStop = false;
            band.Columns["MonthlyFee"].Header.VisiblePosition = 8;
            band.Columns["MonthlyFee"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            //EquipmentRebate
            band.Columns["EquipmentRebate"].Header.Caption = "Equipment Rebate";
            // The mask allows up to six integer digits and two decimals, for example 123456.78.
            band.Columns["EquipmentRebate"].MaskInput = "nnnnnn.nn";
            band.Columns["EquipmentRebate"].Format = lhelper.LocalizeCurFormat("$####0.00");
            band.Columns["EquipmentRebate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            // Typing into the rebate cell is blocked; ChangeValues writes its value in code.
            band.Columns["EquipmentRebate"].CellActivation = Activation.NoEdit;
            band.Columns["EquipmentRebate"].Header.VisiblePosition = 9;
            band.Columns["EquipmentRebate"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            //RebateStart
            band.Columns["RebateStart"].CellActivation = Activation.NoEdit;
            band.Columns["RebateStart"].Header.Caption = "Rebate Start";
            // Unlike the descriptive columns, the two date columns are tab stops and show their
            // cell button when the mouse enters.
            band.Columns["RebateStart"].TabStop = true;
            band.Columns["RebateStart"].Header.VisiblePosition = 10;
            band.Columns["RebateStart"].ButtonDisplayStyle = ButtonDisplayStyle.OnMouseEnter;
            band.Columns["RebateStart"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            //RebateEnd
            band.Columns["RebateEnd"].CellActivation = Activation.NoEdit;
            band.Columns["RebateEnd"].Header.Caption = "Rebate End";
            band.Columns["RebateEnd"].TabStop = true;
            band.Columns["RebateEnd"].Header.VisiblePosition = 11;
            band.Columns["RebateEnd"].ButtonDisplayStyle = ButtonDisplayStyle.OnMouseEnter;
            band.Columns["RebateEnd"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            // The caller's list is cleared and refilled with the descriptive columns, so the
            // caller sees these nine keys afterwards.
            _columns.Clear();
            _columns.AddRange(new string[] {"MarketName", "GroupName", 
                                            "ShortDescription", "ProductID", 
                    "ContractTypeName", "Term", "MonthlyFee", "ServicePlanName", "LocationName"});

            // Each listed column is set to Disabled, replacing the NoEdit activation given to it
            // above.
            foreach(string key in _columns)
            {
                band.Columns[key].CellActivation = Activation.Disabled;
            }
            // This sorts by service plan ascending, since the second argument means descending. It
            // acts on band 0 of ultraGrid1, not on the band parameter.
            ultraGrid1.DisplayLayout.Bands[0].SortedColumns.Add("ServicePlanName", false);
        }

        public override void InitialControls()
        {
            // At most ten products can be checked at once.
            cgcProducts.MaxCheckedItems = 10;
            
            cgcPlanOptions.Caption = ValnoLia.Client.CommissionTool.Properties.Resources.ResourceManager.GetString("cgcPlanOptions_ServicePlan");
            cgcLocations.Visible = true;
            cgcLocations.SelectAll();
            labelLocations.Visible = true;

            // Every combo is sized and enabled. All except products start fully selected, while
            // products start empty with its caption recomputed to match.
            foreach (ComboGridControl control in controls)
            {
                control.SetSize();
                control.Enabled = true;

                if (control != cgcProducts)
                {
                    control.SelectAll();
                }
                else
                {
                    control.UnSelectAll();
                    control.CalculateCaption();
                    control.Visible = true;
                }
            }
        }

        public override System.Data.DataSet Search(Int32 carrierID, String markets, String planGroups, String planOptions, 
            String productList, String contractTypes, String contractTerms, String locations, Decimal monthlyFeeFrom, 
            Decimal monthlyFeeTo)
        {
            // Returns null when the base parameter check fails, so callers must handle a null
            // DataSet.
            if (CheckOnParamInvalid())
            {
                return null;
            }
            // In the service call, locations is passed last, after the monthly fee range, unlike
            // its place in this method's parameters.
            return TransportFacade.CommissionTool.ServiceOperation<UTCDataSetResponse>(o => o.Search("EquipmentRebate", carrierID, markets, planGroups, planOptions,
                productList, contractTypes, contractTerms, monthlyFeeFrom, monthlyFeeTo, locations)); 
        }

        public override void FillControl(Carrier carrier)
        {
            // A null carrier leaves all controls as they are.
            if (carrier == null)
            {
                return;
            }

            base.FillControl(carrier);

            

            // The product list and its selection are cleared before reloading, so products from a
            // previously chosen carrier do not remain.
            cgcProducts.Control.Items.Clear();
            cgcProducts.SelectedRecords = "";

            System.Data.DataSet dsProducts = TransportFacade.CommissionTool.ServiceOperation<UTCDataSetResponse>(o => o.GetProductListByCarrier(carrier.Identity)); 
            if (dsProducts != null)
            {
                // The code expects a "products" table with ID and ShortDescription columns. Each
                // row becomes a two-column item whose Tag holds the raw ID.
                foreach (System.Data.DataRow row in dsProducts.Tables["products"].Rows)
                {
                    ListViewItem itemProd = new ListViewItem(new string[] { row["ID"].ToString(), row["ShortDescription"].ToString() });
                    itemProd.Tag = row["ID"];

                    cgcProducts.Control.Items.Add(itemProd);
                }
            }
        }

        public override void ChangeValues(bool AllowNegative)
        {
            // The dialog's options are pre-ticked according to which of the three editable columns
            // have selected cells.
            SetValues dlg = new SetValues();
            dlg.ModeForms = Mode.Rebate;
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.CheckedRebate = IsContaintsEquipmentCollumn();
            dlg.CheckedStart = IsContaintsRebateStartCollumn();
            dlg.CheckedEnd = IsContaintsRebateEndCollumn();
            if (dlg.ShowDialog(WirelessClient.ApplicationClient.ApplicationMainForm) == DialogResult.OK)
            {
                if (dlg.CheckedRebate)
                {
                    switch (dlg.IncrementBehavior)
                    {
                        case TypeIncrement.SET:
                            {
                                // SET writes the new value to the row of every selected cell, so a
                                // row with several selected cells simply gets the same value more
                                // than once.
                                foreach (UltraGridCell ugc in ultraGrid1.Selected.Cells.All)
                                {
                                    ugc.Row.Cells["EquipmentRebate"].Value = dlg.NewValue;
                                }
                                break;
                            }
                        case TypeIncrement.ADD:
                            {
                                // This set is local to the call and records which rows have
                                // already been adjusted.
                                HashSet<UltraGridRow> changedRows = new HashSet<UltraGridRow>();
                                foreach (UltraGridCell cell in ultraGrid1.Selected.Cells.All)
                                {
                                    // Skips a cell whose row was already changed, so a row is
                                    // changed once even when several of its cells are selected.
                                    if ((currentRow == null || currentRow != cell.Row) && changedRows.Add(cell.Row))
                                    {
                                        currentRow = cell.Row;
                                        // The value is added to the current rebate, for example 50
                                        // plus 10 gives 60.
                                        cell.Row.Cells["EquipmentRebate"].Value = Convert.ToDecimal(cell.Row.Cells["EquipmentRebate"].Value) + dlg.NewValue;
                                    }
                                }
                                break;
                            }
                        case TypeIncrement.SUB:
                            {
                                // SUB uses the same one-change-per-row guard as ADD.
                                HashSet<UltraGridRow> changedRows = new HashSet<UltraGridRow>();
                                foreach (UltraGridCell cell in ultraGrid1.Selected.Cells.All)
                                {
                                    if ((currentRow == null || currentRow != cell.Row) && changedRows.Add(cell.Row))
                                    {
                                        currentRow = cell.Row;
                                        cell.Row.Cells["EquipmentRebate"].Value = Convert.ToDecimal(cell.Row.Cells["EquipmentRebate"].Value) - dlg.NewValue;
                                        // A result below zero is clamped, for example 5 minus 10
                                        // gives -5, which is stored as 0.
                                        if (Convert.ToDecimal(cell.Row.Cells["EquipmentRebate"].Value) < 0)
                                        {
                                            cell.Row.Cells["EquipmentRebate"].Value = 0;
                                        }
                                    }
                                }
                                break;
                            }
                    }
                }

                if (dlg.CheckedStart)
                {
                    // The start date is written to the row of every selected cell, whether or not
                    // that cell is in the RebateStart column.
                    foreach (UltraGridCell ugc in ultraGrid1.Selected.Cells.All)
                    {
                        ugc.Row.Cells["RebateStart"].Value = dlg.RebateStart;
                    }
                }
                if (dlg.CheckedEnd)
                {
                    foreach (UltraGridCell ugc in ultraGrid1.Selected.Cells.All)
                    {
                        ugc.Row.Cells["RebateEnd"].Value = dlg.RebateEnd;
                    }
                }
            }
            // The dialog is disposed after both OK and Cancel.
            dlg.Dispose();
        }

        public override bool Save(System.Data.DataSet dataSet)
        {
            // Only the table's changed rows are sent. When there are none, GetEquipmentRebate
            // returns null and that null is passed to SaveEquipmentRebate.
            return TransportFacade.CommissionTool.ServiceOperation<bool>(o => o.SaveEquipmentRebate(GetEquipmentRebate(dataSet)));
        }

        private ProductServicePlan[] GetEquipmentRebate(System.Data.DataSet dataSet)
        {
            System.Collections.ArrayList objList = new System.Collections.ArrayList();
            // GetChanges returns a copy holding only the changed rows, or null when the table has
            // no changes.
            System.Data.DataTable dataTable = dataSet.Tables[0].GetChanges();

            if (dataTable == null)
            {
                return null;
            }

            foreach (System.Data.DataRow row in dataTable.Rows)
            {
                ProductServicePlan item = new ProductServicePlan();


                #region "Valores que no deberían venir vacios en Contratos Nuevos"
                // A row without a RebateID gets a new Guid, so every item sent carries an
                // identity.
                if (!(row["RebateID"] is System.DBNull))
                {
                    item.GuidIdentity = (System.Guid)row["RebateID"];
                }
                else
                {
                    item.GuidIdentity = System.Guid.NewGuid();
                }
                // These direct casts throw InvalidCastException if the column holds DBNull.
                item.ContractTermID = (int)row["ContractTermsID"];
                item.ContractTypeID = (int)row["ContractTypesID"];
                item.MarketID = (System.Guid)row["MarketsID_GUID"];
                #endregion

                // A null rebate or null date leaves that item property at the value it already
                // has.
                if (!(row["EquipmentRebate"] is System.DBNull))
                {
                    item.EquipmentRebate = (Decimal)row["EquipmentRebate"];
                }
                if (!(row["RebateStart"] is System.DBNull))
                {
                    item.RebateStart = (System.DateTime)row["RebateStart"];
                }
                if (!(row["RebateEnd"] is System.DBNull))
                {
                    item.RebateEnd = (System.DateTime)row["RebateEnd"];
                }
                // The product, plan and store IDs are also cast directly, so DBNull in them
                // throws.
                item.ProductID = (int)row["ProductID"];
                item.ServicePlanID = (int)row["ServicePlanID"];
                item.StoreID = (int)row["LocationId"];

                objList.Add(item);
            }

            // ToArray with the element type produces a typed ProductServicePlan array from the
            // ArrayList.
            return (ProductServicePlan[])objList.ToArray(typeof(ProductServicePlan));
        }

        public override void Properties(UltraGridRow row)
        {
            if (row == null)
            {
                return;
            }

            ServiceMessage sm = new ServiceMessage();
            MelreVex.Business.Ps_ProductsItem product;

            product = new MelreVex.Business.Ps_ProductsItem();
            // The row's ProductID becomes the query key for a single "Product" lookup.
            product.ID = (Int32)row.Cells["ProductID"].Value;
            sm.AddQuery("Product", product);

            try
            {
                // If GetItems throws, the exception is logged and the code continues with sm still
                // holding the request message.
                sm = TransportFacade.GetItems(sm);
            }
            catch (Exception exc)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(exc);
            }

            FLCollection flc = (FLCollection)sm.GetValue("Product");
            // When the lookup returns a product, the first one is opened in the editor. An empty
            // result throws NotImplementedException with "Product not found...".
            if (flc.Count != 0)
            {
                product = (Ps_ProductsItem)flc[0];

                Form pe = new MelreVex.Manage.Product.ProductEditor(WirelessClient.ApplicationClient.Instance, product);
                // Clearing MdiParent lets the editor open as a modal dialog owned by the main form
                // rather than as an MDI child.
                pe.MdiParent = null;
                pe.ShowDialog(WirelessClient.ApplicationClient.ApplicationMainForm);
                pe.Dispose();
            }
            else
            {
                throw new NotImplementedException("Product not found...");
            }
        }

        /// <summary>
        /// The three checks below scan the selected cells and return true at the first cell in the
        /// named column. They return false when no cell, or no cell of that column, is selected.
        /// </summary>
        private Boolean IsContaintsEquipmentCollumn()
        {
            foreach (UltraGridCell cell in ultraGrid1.Selected.Cells)
            {
                if (cell.Column.Key == "EquipmentRebate")
                {
                    return true;
                }
            }

            return false;
        }

        private Boolean IsContaintsRebateStartCollumn()
        {
            foreach (UltraGridCell cell in ultraGrid1.Selected.Cells)
            {
                if (cell.Column.Key == "RebateStart")
                {
                    return true;
                }
            }

            return false;
        }

        private Boolean IsContaintsRebateEndCollumn()
        {
            foreach (UltraGridCell cell in ultraGrid1.Selected.Cells)
            {
                if (cell.Column.Key == "RebateEnd")
                {
                    return true;
                }
            }

            return false;
        }
    }
}
