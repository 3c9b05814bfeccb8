/*
 * Sets up the shared commission grid and filter controls for editing commissions per service plan
 * option, runs the plan-option search and turns edited grid rows into commission records to save.
 * InitialBand hides the key columns, makes the descriptive columns read-only and formats every
 * commission column from index 12 on. GetPlanOptionValue walks the same column range, so both must
 * agree on where commission columns begin. Checking a market reloads the plan-option filter, and
 * closing the edit form reruns the parent form's search, which reloads the grid.
 */
namespace ValnoLia.Client.CommissionTool.CommissionTool
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using MelreVex.Wireless.Business2.ServicePlanManagements;
    using MelreVex.Wireless.Client;
    using MelreVex.Wireless.UIP.Locations;
    using MelreVex.Wireless.UIP.ServicePlanManagements;
    using ValnoLia.Client.CommissionTool.Properties;
    using Resources = ValnoLia.Client.CommissionTool.Properties.Resources;

    public class PlanOptionsModule : BaseModuleClass
    {
        /// <summary>
        /// Hands every control to the base class unchanged and only picks the resource text that
        /// names this mode.
        /// </summary>
        public PlanOptionsModule(CommissionTool tool, Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid, Carrier carrier, ComboGridControl cgcMarkets, ComboGridControl cgcPlanGroups, ComboGridControl cgcPlanOptions, ComboGridControl cgcProducts, ComboGridControl cgcContractType, ComboGridControl cgcContractTerm, LocationTreeControl cgcLocations, Label lblLocations)
            : base(tool, ultraGrid, carrier, cgcMarkets, cgcPlanGroups, cgcPlanOptions, cgcProducts, cgcContractType, cgcContractTerm, cgcLocations, lblLocations)
        {
            ModeString = Resources.ResourceManager.GetString("ModeString2_PlanOptions");
        }
        
        public override void InitialBand(UltraGridBand band, ArrayList _columns, Carrier carrier)
        {
            SetRowsInvisibleInColumnChooser(band.Columns);
            // These ID columns are hidden, not removed, because GetPlanOptionValue reads them from
            // each changed row to key the saved records.
            band.Columns["TermID"].Hidden = true;
            band.Columns["ContractTypeID"].Hidden = true;
            band.Columns["MarketID"].Hidden = true;
            band.Columns["ServisePlanOptionID"].Hidden = true;
            band.Columns["CarrierID"].Hidden = true;
            band.Columns["CarrierName"].Hidden = true;
            
            band.Columns["Term"].CellActivation = Activation.NoEdit;
            band.Columns["Term"].Header.Caption = Resources.ResourceManager.GetString("colPlanOption_ContractTerm");
            band.Columns["Term"].TabStop = false;
            band.Columns["Term"].Header.VisiblePosition = 1;
            band.Columns["Term"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            band.Columns["ContractTypeName"].CellActivation = Activation.NoEdit;
            band.Columns["ContractTypeName"].Header.Caption = Resources.ResourceManager.GetString("colPlanOption_ContractType");
            band.Columns["ContractTypeName"].TabStop = false;
            band.Columns["ContractTypeName"].Header.VisiblePosition = 2;
            band.Columns["ContractTypeName"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            band.Columns["MarketName"].CellActivation = Activation.NoEdit;
            band.Columns["MarketName"].Header.Caption = Resources.ResourceManager.GetString("colPlanOption_Market");
            band.Columns["MarketName"].TabStop = false;
            // With MarketName at 0, the visible order is Market, Term, ContractTypeName,
            // ServicePlanOptionName, MonthlyFee (positions 0 to 4).
            band.Columns["MarketName"].Header.VisiblePosition = 0;

            band.Columns["MarketName"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;


            band.Columns["ServicePlanOptionName"].CellActivation = Activation.NoEdit;
            band.Columns["ServicePlanOptionName"].Header.Caption = Resources.ResourceManager.GetString("colPlanOption_ServicePlanOption");
            band.Columns["ServicePlanOptionName"].TabStop = false;
            band.Columns["ServicePlanOptionName"].Header.VisiblePosition = 3;
            band.Columns["ServicePlanOptionName"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            band.Columns["MonthlyFee"].CellActivation = Activation.NoEdit;
            band.Columns["MonthlyFee"].Header.Caption = Resources.ResourceManager.GetString("colPlanOption_MontlyFee");
            band.Columns["MonthlyFee"].Format = lhelper.LocalizeCurFormat("$####0.00");
            band.Columns["MonthlyFee"].TabStop = false;
            band.Columns["MonthlyFee"].Header.VisiblePosition = 4;
            band.Columns["MonthlyFee"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            
            // ProductType gets no NoEdit here. Its text goes into the main record (type -1) at
            // save, so this caps it at 50 characters.
            band.Columns["ProductType"].MaxLength = 50;

            // Columns from index 12 on in band 0 are commission columns keyed "value<N>", where N
            // is the commission type ID. PlanOptionCode can fall in this range and is skipped. For
            // example, key "value7" becomes "7", then 7, which is passed to GetCommissionName for
            // the header. A key without a numeric remainder makes int.Parse throw.
            for (int i = 12; i < ultraGrid1.DisplayLayout.Bands[0].Columns.Count; ++i)
            {
                if (ultraGrid1.DisplayLayout.Bands[0].Columns[i].Key != "PlanOptionCode")
                {
                    ultraGrid1.DisplayLayout.Bands[0].Columns[i].Header.Caption = GetCommissionName(int.Parse(ultraGrid1.DisplayLayout.Bands[0].Columns[i].Key.Replace("value", string.Empty)), carrier);
                    // The mask takes up to six integer digits and two decimals, matching the
                    // currency format on the next line.
                    ultraGrid1.DisplayLayout.Bands[0].Columns[i].MaskInput = "nnnnnn.nn";
                    ultraGrid1.DisplayLayout.Bands[0].Columns[i].Format = lhelper.LocalizeCurFormat("$####0.00");
                    ultraGrid1.DisplayLayout.Bands[0].Columns[i].CellAppearance.TextHAlign = HAlign.Right;
                    ultraGrid1.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.NoEdit;
                    ultraGrid1.DisplayLayout.Bands[0].Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                }
            }

            // _columns belongs to the caller and is cleared and refilled with the descriptive
            // columns. Each of them is then set to Disabled, which replaces the NoEdit set above.
            _columns.Clear();
            _columns.AddRange(new string[] { "Term", "ContractTypeName", "MarketName", "ServicePlanOptionName", "MonthlyFee" });
           
            foreach (string column in _columns)
            {
                band.Columns[column].CellActivation = Activation.Disabled;
            }

            // The false argument requests ascending order, so rows start out sorted by option
            // name.
            ultraGrid1.DisplayLayout.Bands[0].SortedColumns.Add("ServicePlanOptionName", false);
        }

        public override void InitialControls()
        {
            // Unlike the service-plan mode, this mode keeps the plan-group filter visible but
            // disabled. Products are hidden, and every other filter is enabled and has SelectAll
            // called on it.
            cgcPlanOptions.Caption = Resources.ResourceManager.GetString("cgcPlanOptions2_Plan Options");
            cgcLocations.Visible = false;
            labelLocations.Visible = false;
            foreach (ComboGridControl control in controls)
            {
                control.SetSize();
                if (control == cgcProducts)
                {
                    control.Visible = false;
                }
                else if (control == cgcPlanGroups)
                {
                    control.Enabled = false;
                }
                else
                {
                    control.Enabled = true;
                    control.SelectAll();
                }
            }
        }        

        public override DataSet Search(int carrierID, string markets, string planGroups, string planOptions, string productList, string contractTypes, string contractTerms, string locations, decimal monthlyFeeFrom, decimal monthlyFeeTo)
        {
            // When the base check reports invalid parameters, null is returned and no service call
            // is made.
            if (CheckOnParamInvalid())
            {
                return null;
            }
            // The "PlanOption" string selects the search kind on the service. Locations is passed
            // last, unlike its place in this method's parameter list.
            return TransportFacade.CommissionTool.ServiceOperation(o => { return o.Search("PlanOption", carrierID, markets, planGroups, planOptions, productList, contractTypes, contractTerms, monthlyFeeFrom, monthlyFeeTo, locations); });
        }
        
        public override void cgcMarkets_ItemChecked(object sender, System.EventArgs e)
        {
            // Reloads the plan-option filter with options for the checked markets, using ID,
            // ShortName and MonthlyFee as its columns, then selects all of them.
            cgcPlanOptions.SetData("ID", "ShortName", "MonthlyFee", TransportFacade.CommissionTool.ServiceOperation(o => { return o.GetServicePlanOptionByMarckets(_carrier.Identity, cgcMarkets.SelectedRecords); }));
            cgcPlanOptions.SelectAll();
        }
        
        public override void Properties(UltraGridRow row)
        {
            // Uses the hidden ServisePlanOptionID of the clicked row. The cast throws if that cell
            // is null.
            ServicePlanOptionEditForm.OpenEdit((int)row.Cells["ServisePlanOptionID"].Value, new ServiceWindowClosingHandler(Closing));
        }

        /// <summary>
        /// Both arguments are ignored. Any close of the edit form triggers a full search.
        /// </summary>
        private void Closing(int servicePlanGroupID, bool isRefreshRequered)
        {
            parrentForm.Search();
        }
        
        public override bool Save(DataSet dataSet)
        {
            // When the table has no changes, GetPlanOptionValue returns null, and that null is
            // what SavePlanOptions receives.
            return TransportFacade.CommissionTool.ServiceOperation(o => { return o.SavePlanOptions(GetPlanOptionValue(dataSet)); });
        }

        /// <summary>
        /// For each changed row, this builds one main record with CommissionTypeID -1 that carries
        /// ProductType, plus one record per commission column. For example, a changed row whose
        /// commission columns are value3 and value5 yields three records, with types -1, 3 and 5.
        /// </summary>
        private ComissionValue[] GetPlanOptionValue(DataSet dataSet)
        {
            ArrayList arrayList = new ArrayList();
            DataTable table = dataSet.Tables[0];
            // GetChanges returns null when no row has been added, modified or deleted.
            DataTable changes = table.GetChanges();
            if (changes == null)
            {
                return null;
            }
            foreach (DataRow row in changes.Rows)
            {
                ComissionValue mainComissionValue = new ComissionValue();
                mainComissionValue.ServicePlanID = (int)row["ServisePlanOptionID"];
                mainComissionValue.ContractTermID = (int)row["TermID"];
                mainComissionValue.ContractTypeID = (int)row["ContractTypeID"];
                // MarketID is unboxed as a Guid and the other keys as int. A DBNull in any of them
                // makes the cast throw.
                mainComissionValue.MarketID = (Guid)row["MarketID"];
                mainComissionValue.CommissionTypeID = -1;
                mainComissionValue.ProductType = Convert.ToString(row["ProductType"]);
                arrayList.Add(mainComissionValue);

                // The start index 12 must match the one in InitialBand. Here it counts DataTable
                // columns, not grid columns.
                for (int index = 12; index < table.Columns.Count; ++index)
                {
                    if (table.Columns[index].ColumnName != "PlanOptionCode")
                    {
                        ComissionValue value = new ComissionValue();
                        value.ServicePlanID = (int)row["ServisePlanOptionID"];
                        value.ContractTermID = (int)row["TermID"];
                        value.ContractTypeID = (int)row["ContractTypeID"];
                        value.MarketID = (Guid)row["MarketID"];
                        value.CommissionTypeID = int.Parse(table.Columns[index].ColumnName.Replace("value", string.Empty));
                        // An empty cell leaves Value unassigned, so the record is still sent for
                        // that commission type.
                        if (!(row[index] is DBNull))
                        {
                            value.Value = (decimal)row[index];
                        }
                        // Only the main record carries the product type. The per-commission
                        // records send an empty string.
                        value.ProductType = string.Empty;
                        arrayList.Add(value);
                    }
                }
            }
            return (ComissionValue[])arrayList.ToArray(typeof(ComissionValue));
        }
    }    
}
