/*
 * Sets up the shared commission grid and filter controls for editing commissions per service plan,
 * runs the plan search and turns edited rows into commission records to save. InitialBand hides
 * the key columns, makes the descriptive columns read-only and formats every commission column
 * from index 14 on. GetServesePlanValue reads the same range, so the two start indexes must stay
 * equal. Closing the plan edit form reruns the parent form's search, which reloads the grid.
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

    public class ServicePlanModule : BaseModuleClass
    {
        /// <summary>
        /// Passes every control to the base class and only picks the resource text for this mode's
        /// name.
        /// </summary>
        public ServicePlanModule(CommissionTool tool, Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid, Carrier carrier, ComboGridControl cgcMarkets, ComboGridControl cgcPlanGroups, ComboGridControl cgcPlanOptions, ComboGridControl cgcProducts, ComboGridControl cgcContractType, ComboGridControl cgcContractTerm, LocationTreeControl cgcLocations, Label lblLocations)
            : base(tool, ultraGrid, carrier, cgcMarkets, cgcPlanGroups, cgcPlanOptions, cgcProducts, cgcContractType, cgcContractTerm, cgcLocations, lblLocations)
        {
            ModeString = Resources.ResourceManager.GetString("cgcModeString_ServicePlan");
        }
        
        public override void InitialBand(UltraGridBand band, ArrayList _columns, Carrier carrier)
        {
            SetRowsInvisibleInColumnChooser(band.Columns);
            // The hidden ID columns stay in the data source, because GetServesePlanValue reads
            // TermID, ContractTypeID, MarketID and ServisePlanID from each changed row.
            band.Columns["TermID"].Hidden = true;
            band.Columns["ContractTypeID"].Hidden = true;
            band.Columns["MarketID"].Hidden = true;
            band.Columns["ServisePlanID"].Hidden = true;
            band.Columns["GroupID"].Hidden = true;
            band.Columns["CarrierID"].Hidden = true;
            band.Columns["CarrierName"].Hidden = true;

            band.Columns["MarketName"].CellActivation = Activation.NoEdit;
            band.Columns["MarketName"].Header.Caption = Resources.ResourceManager.GetString("colServicePlan_Market");
            band.Columns["MarketName"].TabStop = false;
            // The visible order is Market, Term, ContractTypeName, GroupName, ServicePlanName,
            // MonthlyFee (positions 0 to 5).
            band.Columns["MarketName"].Header.VisiblePosition = 0;
            band.Columns["MarketName"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            
            band.Columns["Term"].CellActivation = Activation.NoEdit;
            band.Columns["Term"].Header.Caption = Resources.ResourceManager.GetString("colServicePlan_ContractTerm");
            band.Columns["Term"].TabStop = false;
            band.Columns["Term"].Header.VisiblePosition = 1;
            band.Columns["Term"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            band.Columns["ContractTypeName"].CellActivation = Activation.NoEdit;
            band.Columns["ContractTypeName"].Header.Caption = Resources.ResourceManager.GetString("colServicePlan_ContractType");
            band.Columns["ContractTypeName"].TabStop = false;
            band.Columns["ContractTypeName"].Header.VisiblePosition = 2;
            band.Columns["ContractTypeName"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            band.Columns["GroupName"].CellActivation = Activation.NoEdit;
            band.Columns["GroupName"].Header.Caption = Resources.ResourceManager.GetString("colServicePlan_Group");
            band.Columns["GroupName"].TabStop = false;
            band.Columns["GroupName"].Header.VisiblePosition = 3;
            band.Columns["GroupName"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            band.Columns["ServicePlanName"].CellActivation = Activation.NoEdit;
            band.Columns["ServicePlanName"].Header.Caption = Resources.ResourceManager.GetString("colServicePlan_ServicePlan");
            band.Columns["ServicePlanName"].TabStop = false;
            band.Columns["ServicePlanName"].Header.VisiblePosition = 4;
            band.Columns["ServicePlanName"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            band.Columns["MonthlyFee"].CellActivation = Activation.NoEdit;
            band.Columns["MonthlyFee"].Header.Caption = Resources.ResourceManager.GetString("colServicePlan_MonthlyFee");
            band.Columns["MonthlyFee"].Format = lhelper.LocalizeCurFormat("$####0.00");
            band.Columns["MonthlyFee"].TabStop = false;
            band.Columns["MonthlyFee"].Header.VisiblePosition = 5;
            band.Columns["MonthlyFee"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            
            // ProductType stays editable with a 50-character cap and gets a caption. At save, its
            // text goes only into the main record (type -1).
            band.Columns["ProductType"].MaxLength = 50;
            band.Columns["ProductType"].Header.Caption = Resources.ResourceManager.GetString("colServicePlan_ProductType");

            // Commission columns start at index 14 here, two later than in the plan-option mode,
            // because of the extra GroupID and GroupName columns. PlanCode is skipped. For
            // example, key "value12" becomes "12", then 12, which GetCommissionName turns into the
            // header. A non-numeric remainder makes int.Parse throw.
            for (int cIndex = 14; cIndex < ultraGrid1.DisplayLayout.Bands[0].Columns.Count; ++cIndex)
            {
                if (ultraGrid1.DisplayLayout.Bands[0].Columns[cIndex].Key != "PlanCode")
                {
                    ultraGrid1.DisplayLayout.Bands[0].Columns[cIndex].Header.Caption = GetCommissionName(int.Parse(ultraGrid1.DisplayLayout.Bands[0].Columns[cIndex].Key.Replace("value", string.Empty)), carrier);
                    // The mask takes up to six integer digits and two decimals, in line with the
                    // currency format below.
                    ultraGrid1.DisplayLayout.Bands[0].Columns[cIndex].MaskInput = "nnnnnn.nn";
                    ultraGrid1.DisplayLayout.Bands[0].Columns[cIndex].Format = lhelper.LocalizeCurFormat("$####0.00");
                    ultraGrid1.DisplayLayout.Bands[0].Columns[cIndex].CellAppearance.TextHAlign = HAlign.Right;
                    ultraGrid1.DisplayLayout.Bands[0].Columns[cIndex].CellActivation = Activation.NoEdit;
                    ultraGrid1.DisplayLayout.Bands[0].Columns[cIndex].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                }
            }

            // The caller's _columns list is replaced with the six descriptive columns, and each is
            // then set to Disabled, replacing the NoEdit set above.
            _columns.Clear();
            _columns.AddRange(new string[] { "Term", "ContractTypeName", "MarketName", "ServicePlanName", "GroupName", "MonthlyFee" });
           
            foreach (string column in _columns)
            {
                band.Columns[column].CellActivation = Activation.Disabled;
            }

            // Adds ServicePlanName to the sorted columns in ascending order (false means not
            // descending).
            ultraGrid1.DisplayLayout.Bands[0].SortedColumns.Add("ServicePlanName", false);
        }

        public override DataSet Search(int carrierID, string markets, string planGroups, string planOptions, string productList, string contractTypes, string contractTerms, string locations, decimal monthlyFeeFrom, decimal monthlyFeeTo)
        {
            // Invalid filter parameters give null without contacting the service.
            if (CheckOnParamInvalid())
            {
                return null;
            }
            // The "Plan" string selects the search kind. Locations goes last in the service call.
            return TransportFacade.CommissionTool.ServiceOperation(o => { return o.Search("Plan", carrierID, markets, planGroups, planOptions, productList, contractTypes, contractTerms, monthlyFeeFrom, monthlyFeeTo, locations); });
        }
        
        public override void Properties(UltraGridRow row)
        {
            // The edit form gets the parent form and the row's hidden ServisePlanID. A null ID
            // cell makes the cast throw.
            ServicePlanEditForm.ShowEdit(parrentForm, (int)row.Cells["ServisePlanID"].Value, new ServiceWindowClosingHandler(Closing));
        }
       
        /// <summary>
        /// The arguments are ignored. Every close reruns the search.
        /// </summary>
        private void Closing(int servicePlanGroupID, bool isRefreshRequered)
        {
            parrentForm.Search();
        }

        public override bool Save(DataSet dataSet)
        {
            // With no pending changes, GetServesePlanValue returns null, and SaveServicePlans
            // receives that null.
            return TransportFacade.CommissionTool.ServiceOperation(o => { return o.SaveServicePlans(GetServesePlanValue(dataSet)); });
        }

        /// <summary>
        /// For each changed row, this emits a main record with CommissionTypeID -1 and the row's
        /// ProductType, then one record per commission column. For example, commission columns
        /// value2 and value9 give three records per changed row, with types -1, 2 and 9.
        /// </summary>
        private ComissionValue[] GetServesePlanValue(DataSet dataSet)
        {
            ArrayList arrayList = new ArrayList();
            DataTable table = dataSet.Tables[0];
            // GetChanges is null when the table holds no added, modified or deleted rows.
            DataTable changes = table.GetChanges();
            if (changes == null)
            {
                return null;
            }
            foreach (DataRow row in changes.Rows)
            {
                ComissionValue mainComissionValue = new ComissionValue();
                mainComissionValue.ServicePlanID = (int)row["ServisePlanID"];
                mainComissionValue.ContractTermID = (int)row["TermID"];
                mainComissionValue.ContractTypeID = (int)row["ContractTypeID"];
                mainComissionValue.MarketID = (Guid)row["MarketID"];
                mainComissionValue.CommissionTypeID = -1;
                mainComissionValue.ProductType = Convert.ToString(row["ProductType"]);
                arrayList.Add(mainComissionValue);

                // Index 14 must match the start used in InitialBand, since both read the same
                // "value<N>" columns.
                for(int i = 14; i < table.Columns.Count; ++i)
                {
                    if (table.Columns[i].ColumnName != "PlanCode")
                    {
                        ComissionValue value = new ComissionValue();
                        value.ServicePlanID = (int)row["ServisePlanID"];
                        value.ContractTermID = (int)row["TermID"];
                        value.ContractTypeID = (int)row["ContractTypeID"];
                        value.MarketID = (Guid)row["MarketID"];
                        value.CommissionTypeID = int.Parse(table.Columns[i].ColumnName.Replace("value", string.Empty));
                        // A DBNull cell leaves Value unassigned, but the record for that
                        // commission type is still added.
                        if (!(row[i] is DBNull))
                        {
                            value.Value = (decimal)row[i];
                        }
                        // The per-commission records send an empty product type. Only the main
                        // record carries it.
                        value.ProductType = string.Empty;
                        arrayList.Add(value);
                    }
                }
            }
            return (ComissionValue[])arrayList.ToArray(typeof(ComissionValue));
        }

        public override void InitialControls()
        {
            // In this mode no filter is disabled: products are hidden, and every other filter is
            // enabled and has SelectAll called, plan groups included.
            cgcPlanOptions.Caption = Resources.ResourceManager.GetString("cgcPlanOption_Caption");

            cgcLocations.Visible = false;
            labelLocations.Visible = false;
            foreach (ComboGridControl control in controls)
            {
                control.SetSize();
                if (control == cgcProducts)
                {
                    control.Visible = false;
                }
                else
                {
                    control.Enabled = true;
                    control.SelectAll();
                }
            }
        }   
    }        
}
