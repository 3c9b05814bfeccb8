/*
 * Sets up the activated-phone view of the commission tool on top of BaseModuleClass. FillControl
 * first lets the base fill the market, contract type and contract term lists, then loads the
 * carrier's products from the server. InitialControls sets the starting filter selection: every
 * list is checked except products, which starts empty. InitialBand first removes every grid column
 * from the column chooser, hides the key columns, then re-admits, captions and orders the display
 * columns. A configuration flag decides whether the price pair or the profit pair can be edited.
 */
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Client;

namespace ValnoLia.Client.CommissionTool.CommissionTool {
public class ActivatedPhoneModule : BaseModuleClass {
public ActivatedPhoneModule(
CommissionTool form, 
UltraGrid ultraGrid,
Carrier carrier, 
ComboGridControl cgcMarkets, 
ComboGridControl cgcPlanGroups,
ComboGridControl cgcPlanOptions, 
ComboGridControl cgcProducts, 
ComboGridControl cgcContractType,
ComboGridControl cgcContractTerm, 
MelreVex.Wireless.UIP.Locations.LocationTreeControl cgcLocations,
Label lblLocations
)
: base(form, ultraGrid, carrier, cgcMarkets, cgcPlanGroups,
cgcPlanOptions, cgcProducts,cgcContractType, cgcContractTerm, 
cgcLocations, lblLocations) {
}

/// <summary>
/// The _columns and carrier arguments are not read here; the layout depends only on the column keys
/// and the configuration flag.
/// </summary>
public override void InitialBand(UltraGridBand band, ArrayList _columns, Carrier carrier) {

// This call must come first: it excludes every column from the column chooser, and the lines below
// set ExcludeFromColumnChooser back to False only for columns the user may show or hide.
SetRowsInvisibleInColumnChooser(band.Columns);


// Key, cost and rebate columns are hidden and stay excluded from the column chooser, so the user
// cannot bring them back.
band.Columns["ID"].Hidden = true;
band.Columns["ID"].Header.VisiblePosition = 24;

band.Columns["ContractTermID"].Hidden = true;
band.Columns["ContractTermID"].Header.VisiblePosition = 23;

band.Columns["ContractTypeID"].Hidden = true;
band.Columns["ContractTypeID"].Header.VisiblePosition = 12;

band.Columns["MarketID"].Hidden = true;
band.Columns["MarketID"].Header.VisiblePosition = 13;

band.Columns["ServicePlanID"].Hidden = true;
band.Columns["ServicePlanID"].Header.VisiblePosition = 14;

band.Columns["ServicePlanGroupID"].Hidden = true;
band.Columns["ServicePlanGroupID"].Header.VisiblePosition = 15;

band.Columns["CarrierID"].Hidden = true;
band.Columns["CarrierID"].Header.VisiblePosition = 16;

band.Columns["PlanComission"].Hidden = true;
band.Columns["PlanComission"].Header.VisiblePosition = 17;

band.Columns["PlanOptionComission"].Hidden = true;
band.Columns["PlanOptionComission"].Header.VisiblePosition = 18;

band.Columns["EquipmentRebate"].Hidden = true;
band.Columns["EquipmentRebate"].Header.VisiblePosition = 19;

band.Columns["Cost"].Hidden = true;
band.Columns["Cost"].Header.VisiblePosition = 20;

band.Columns["EquipmentRebateBeginDate"].Hidden = true;
band.Columns["EquipmentRebateBeginDate"].Header.VisiblePosition = 21;

band.Columns["EquipmentRebateEndDate"].Hidden = true;
band.Columns["EquipmentRebateEndDate"].Header.VisiblePosition = 22;

band.Columns["LocationID"].Hidden = true;
band.Columns["LocationID"].Header.VisiblePosition = 25;


//ContractTerm
band.Columns["ContractTermName"].Header.Caption = "Contract term";
band.Columns["ContractTermName"].Header.VisiblePosition = 2;
band.Columns["ContractTermName"].CellActivation = Activation.NoEdit;
band.Columns["ContractTermName"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;

//ContractType
band.Columns["ContractTypeName"].Header.Caption = "Contract type";
band.Columns["ContractTypeName"].Header.VisiblePosition = 1;
band.Columns["ContractTypeName"].CellActivation = Activation.NoEdit;
band.Columns["ContractTypeName"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;

//Market
band.Columns["MarketName"].Header.Caption = "Market";
// MarketName starts hidden but remains in the column chooser, so the user can show it again;
// ServicePlanGroupName below is treated the same way.
band.Columns["MarketName"].Header.VisiblePosition = 0;
band.Columns["MarketName"].CellActivation = Activation.NoEdit;
band.Columns["MarketName"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
band.Columns["MarketName"].Hidden = true;

//Store
band.Columns["LocationName"].Header.Caption = "Store";
band.Columns["LocationName"].Header.VisiblePosition = 7;
band.Columns["LocationName"].CellActivation = Activation.NoEdit;
band.Columns["LocationName"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;

//ServicePlan
band.Columns["ServicePlanName"].Header.Caption = "Service plan";
band.Columns["ServicePlanName"].Header.VisiblePosition = 4;
band.Columns["ServicePlanName"].CellActivation = Activation.NoEdit;
band.Columns["ServicePlanName"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;

//ServicePlanGroup
band.Columns["ServicePlanGroupName"].Header.Caption = "Plan group";
band.Columns["ServicePlanGroupName"].Header.VisiblePosition = 3;
band.Columns["ServicePlanGroupName"].CellActivation = Activation.NoEdit;
band.Columns["ServicePlanGroupName"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
band.Columns["ServicePlanGroupName"].Hidden = true;

//Product
band.Columns["ProductID"].Header.VisiblePosition = 5;
band.Columns["ProductID"].CellActivation = Activation.NoEdit;
band.Columns["ProductID"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;

band.Columns["ProductName"].Header.Caption = "Product Name";
band.Columns["ProductName"].Header.VisiblePosition = 6;
band.Columns["ProductName"].CellActivation = Activation.NoEdit;
band.Columns["ProductName"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;

//MonthlyFee
band.Columns["MonthlyFee"].Header.Caption = "Monthly fee";
band.Columns["MonthlyFee"].Header.VisiblePosition = 8;
band.Columns["MonthlyFee"].CellActivation = Activation.NoEdit;
// Money format with no padding: 39.9 shows as $39.90 and 1234.5 as $1234.50.
band.Columns["MonthlyFee"].Format = "$####0.00";
band.Columns["MonthlyFee"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;

//MinProfit
band.Columns["MinProfit"].Header.Caption = "Min profit";
band.Columns["MinProfit"].Header.VisiblePosition = 9;
band.Columns["MinProfit"].Format = "$####0.00";
// The mask takes an optional minus sign, up to five digits before the point and two after, for
// example -12345.67. With MinValue cleared there is no lower bound, so negative amounts can be
// entered.
band.Columns["MinProfit" ].MaskInput = "-nnnnn.nn";
band.Columns["MinProfit"].MinValue = null;
band.Columns["MinProfit"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;

//RetailProfit
band.Columns["RetailProfit"].Header.Caption = "Retail profit";
band.Columns["RetailProfit"].Header.VisiblePosition = 10;
band.Columns["RetailProfit"].Format = "$####0.00";
band.Columns["RetailProfit" ].MaskInput = "-nnnnn.nn";
band.Columns["RetailProfit"].MinValue = null;
band.Columns["RetailProfit"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;

//MinPrice
band.Columns["MinPrice"].Header.Caption = "Min price";
band.Columns["MinPrice"].Header.VisiblePosition = 11;
band.Columns["MinPrice"].Format = "$####0.00";
band.Columns["MinPrice" ].MaskInput = "-nnnnn.nn";
band.Columns["MinPrice"].MinValue = null;
band.Columns["MinPrice"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;

//RetailPrice
band.Columns["RetailPrice"].Header.Caption = "Retail price";
band.Columns["RetailPrice"].Header.VisiblePosition = 12;
band.Columns["RetailPrice"].Format = "$####0.00";
band.Columns["RetailPrice"].MaskInput = "-nnnnn.nn";
band.Columns["RetailPrice"].MinValue = null;
band.Columns["RetailPrice"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;

// The result is unboxed to bool, so the parameter must come back as a boxed bool or the cast
// throws.
if((bool)Config.GetConfigurationParameter("ActivatedPhone.IsManualPricingActive"))
{
// With manual pricing on, prices are edited and profits are read-only; otherwise the reverse. In
// either case exactly one of the two pairs can be edited.
band.Columns["MinPrice"].CellActivation = band.Columns["RetailPrice"].CellActivation = Activation.AllowEdit;
band.Columns["MinProfit"].CellActivation
= band.Columns["RetailProfit"].CellActivation = Activation.NoEdit;
} 
else 
{
band.Columns["MinPrice"].CellActivation = band.Columns["RetailPrice"].CellActivation = Activation.NoEdit;
band.Columns["MinProfit"].CellActivation
= band.Columns["RetailProfit"].CellActivation 
= Activation.AllowEdit;
}
//sort by ServicePlanName
ultraGrid1.DisplayLayout.Bands[0].SortedColumns.Add("ServicePlanName", false);
}
 
/// <summary>
/// The product picker is capped at 10 checked items. The location tree is shown with everything
/// selected.
/// </summary>
public override void InitialControls()
{
cgcProducts.MaxCheckedItems = 10;
cgcPlanOptions.Caption = "Service Plan";
cgcLocations.Visible = true;
cgcLocations.SelectAll();
labelLocations.Visible = true;
// The loop covers only the six combo controls from the base list. Products starts unchecked, so
// its caption is recalculated to match the cleared selection.
foreach(ComboGridControl cgc in controls) {
cgc.SetSize();
cgc.Enabled = true;
if(cgc != cgcProducts) {
cgc.SelectAll();
}
else {
cgc.UnSelectAll();
cgc.CalculateCaption();
cgc.Visible = true;
}
}
}

/// <summary>
/// A null carrier returns before the base call, so every list keeps its previous contents.
/// </summary>
public override void FillControl(Carrier carrier) {
if(carrier == null)
return;

base.FillControl(carrier);

// Clearing both the items and SelectedRecords keeps the previous carrier's product checks from
// carrying over.
cgcProducts.Control.Items.Clear();
cgcProducts.SelectedRecords = string.Empty;


// If the server returns a null DataSet, the product list stays empty.
DataSet ds = TransportFacade.CommissionTool.ServiceOperation(
s => s.GetProductListByCarrier(carrier.Identity)
); 

if(ds != null) {

// The DataSet must contain a "products" table with ID and ShortDescription columns. Each row shows
// as ID plus description, and Tag holds the raw ID value.
foreach(DataRow row in ds.Tables["products"].Rows) {
ListViewItem item = new ListViewItem(new string[]{row["ID"].ToString(), 
row["ShortDescription"].ToString()});
item.Tag = row["ID"];
cgcProducts.Control.Items.Add(item);
}
}
}
}
}
