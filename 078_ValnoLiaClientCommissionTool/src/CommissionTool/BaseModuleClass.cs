/*
 * Provides the shared base for the commission tool's grid modules. It keeps the form, grid,
 * carrier and filter controls handed to its constructor. Filter lists cascade: FillControl fills
 * markets and contracts from the carrier, checking markets reloads plan groups from the server,
 * and checking plan groups reloads plan options. ChangeValues applies a value chosen in a dialog
 * to every selected grid cell, then commits the edits. Subclasses override InitialBand and
 * InitialControls; Search and Save throw unless a subclass overrides them.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.UIP.Locations;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Localization;

namespace ValnoLia.Client.CommissionTool.CommissionTool {
public class BaseModuleClass
{
protected UltraGridBand _band;
protected UltraGrid ultraGrid1;
protected string ModeString;
protected Carrier _carrier;

protected ComboGridControl cgcMarkets;
protected ComboGridControl cgcPlanGroups;
protected ComboGridControl cgcPlanOptions;
protected ComboGridControl cgcProducts;
protected ComboGridControl cgcContractType;
protected ComboGridControl cgcContractTerm;
protected LocationTreeControl cgcLocations;

protected Label labelLocations;

protected CommissionTool parrentForm;

/// <summary>
/// The list holds the six combo controls in a fixed order: markets, plan groups, plan options,
/// products, contract term, contract type. The location tree is not in it, so the validation and
/// error-clearing loops skip locations.
/// </summary>
protected ArrayList controls;

public LocalizationHelper lhelper;

public BaseModuleClass(
CommissionTool form, 
UltraGrid ultraGrid,
Carrier carrier,
ComboGridControl cgcMarkets,
ComboGridControl cgcPlanGroups,
ComboGridControl cgcPlanOptions,
ComboGridControl cgcProducts,
ComboGridControl cgcContractType,
ComboGridControl cgcContractTerm,
LocationTreeControl cgcLocations,
Label lblLocations
)
{
parrentForm = form;
ultraGrid1 = ultraGrid;
_carrier = carrier;
this.cgcMarkets = cgcMarkets;
this.cgcPlanGroups = cgcPlanGroups;
this.cgcPlanOptions = cgcPlanOptions;
this.cgcProducts = cgcProducts;
this.cgcContractTerm = cgcContractTerm;
this.cgcContractType = cgcContractType;
this.cgcLocations = cgcLocations;
this.labelLocations = lblLocations;

controls = new ArrayList();
controls.AddRange(new object[]{
cgcMarkets,
cgcPlanGroups,
cgcPlanOptions,
cgcProducts,
cgcContractTerm,
cgcContractType
});

}

/// <summary>
/// A null carrier returns before any list is cleared. Each list is emptied and its SelectedRecords
/// reset before refilling, and each item's Tag holds the entity's Identity.
/// </summary>
public virtual void FillControl(Carrier carrier) {
if(carrier == null)
return;

cgcMarkets.Control.Items.Clear();
cgcMarkets.SelectedRecords = string.Empty;

if(carrier != null) {
foreach(CarrierMarket carrierMarket in carrier.Markets.ActiveMarkets) {
// Markets with no stores are left out of the picker.
if(carrierMarket.MarketStores.Count == 0) 
continue;
ListViewItem item = new ListViewItem(new String[] { carrierMarket.Name });
item.Tag = carrierMarket.Identity;
cgcMarkets.Control.Items.Add(item);
}
}

cgcContractType.Control.Items.Clear();
cgcContractType.SelectedRecords = string.Empty;

foreach(CarrierContractType item in carrier.ContractTypes.ActiveContractTypes) {
ListViewItem t = new ListViewItem(new string[]{item.Name});
t.Tag = item.Identity;
cgcContractType.Control.Items.Add(t);
}

cgcContractTerm.Control.Items.Clear();
cgcContractTerm.SelectedRecords = string.Empty;
foreach(CarrierContractTerm item in carrier.ContractTerms.ActiveContractTerms) {
// Contract terms are listed by their Term number, not by a name.
ListViewItem t = new ListViewItem(new string[]{item.Term.ToString()});
t.Tag = item.Identity;
cgcContractTerm.Control.Items.Add(t);
}
}

public virtual void InitialControls() {

}

public virtual void InitialBand(UltraGridBand band, ArrayList _columns, Carrier carrier) {

}

public virtual bool EditSelectedCels(UltraGrid grid) {
return false;
}

/// <summary>
/// Scans the list in order and returns the first name whose Identity matches, or "Unknown" when
/// none does.
/// </summary>
protected string GetCommissionName(int id, Carrier carrier) {
for(int i = 0; i < carrier.CommissionTypes.CommissionTypes.Count; i++) {
if(carrier.CommissionTypes.CommissionTypes[i].Identity == id) 
return carrier.CommissionTypes.CommissionTypes[i].Name;
}
return "Unknown";
}

/// <summary>
/// Plan groups are reloaded for the current carrier and the checked markets, then all are checked.
/// Nothing happens until SetCarrier or the constructor has supplied a carrier.
/// </summary>
public virtual void cgcMarkets_ItemChecked(object sender, EventArgs e) {
if(_carrier == null)
return;

cgcPlanGroups.SetData("ServicePlanGroupID", "GroupName", 
TransportFacade.CommissionTool.ServiceOperation(
s => s.GetServicePlanGroupByMarckets(_carrier.Identity, cgcMarkets.SelectedRecords)
)
);

cgcPlanGroups.SelectAll();
}

public void SetCarrier(Carrier carrier)
{
_carrier = carrier;
}

/// <summary>
/// Loads the module's rows for the filter. Each grid module searches its own data; a module
/// that fills its grid another way (activated phones) does not search through here.
/// </summary>
public virtual DataSet Search(int carrierID, string markets, string planGroups, string planOptions, string productList, string contractTypes, string contractTerms, string locations, decimal monthlyFeeFrom, decimal monthlyFeeTo)
{
throw new NotSupportedException(GetType().Name + " does not search through the module.");
}

/// <summary>
/// Saves the module's changed rows; true when the server accepted them.
/// </summary>
public virtual bool Save(DataSet dataSet)
{
throw new NotSupportedException(GetType().Name + " does not save through the module.");
}

public virtual void cgcPlanGroups_ItemChecked(object sender, EventArgs e) {

if(_carrier == null)
return;

// Plan options are loaded from both the checked markets and the checked plan groups, with
// MonthlyFee as a third column.
this.cgcPlanOptions.SetData(
"ServicePlanID", "ServicePlanName", "MonthlyFee",
TransportFacade.CommissionTool.ServiceOperation(
s => s.GetServicePlanByGroups(cgcMarkets.SelectedRecords, cgcPlanGroups.SelectedRecords)
)
);
this.cgcPlanOptions.SelectAll();
}

/// <summary>
/// True when any selected cell belongs to colName. An empty selection gives false here and in
/// IsAnythingElseSelected.
/// </summary>
private bool IsColumnSelected(Selected col, string colName) {
foreach(UltraGridCell cell in col.Cells.All) {
if(cell.Column.Key == colName) 
return true;
}
return false;
}

private bool IsAnythingElseSelected(Selected col, string colName) {
foreach(UltraGridCell cell in col.Cells.All) {
if(cell.Column.Key != colName)
return true;
}
return false;
}

/// <summary>
/// The dialog is told whether the selection touches ProductType and whether it touches only
/// ProductType. With no cells selected, ProductTypeWithoutCommisions becomes true.
/// </summary>
public virtual void ChangeValues(bool AllowNegative) {

SetValues values = new SetValues();
values.ModeForms = Mode.Commission;
values.StartPosition = FormStartPosition.CenterParent;

if(AllowNegative) {
values.SetAllowNegative();
}

values.ShowProductType = this.IsColumnSelected(this.ultraGrid1.Selected, "ProductType");
values.ProductTypeWithoutCommisions = ! this.IsAnythingElseSelected(this.ultraGrid1.Selected, "ProductType");


// Cancelling disposes the dialog and leaves every cell unchanged.
if(values.ShowDialog(WirelessClient.ApplicationClient.ApplicationMainForm) != DialogResult.OK) {
values.Dispose();
return;
}

TypeIncrement ti = values.IncrementBehavior;
switch(ti) {
// In every mode, ProductType cells get the dialog's ProductTypeValue; only the other cells use
// NewValue.
case TypeIncrement.SET : {
foreach(UltraGridCell cell in this.ultraGrid1.Selected.Cells.All) {
if (cell.Column.Key == "ProductType") {
cell.Value = values.ProductTypeValue;
} else {
cell.Value = values.NewValue;
}
}
break; 
}
case TypeIncrement.ADD : {
foreach(UltraGridCell cell in this.ultraGrid1.Selected.Cells.All) {
if (cell.Column.Key == "ProductType") {
cell.Value = values.ProductTypeValue;
} else {
// An empty (DBNull) cell counts as 0, so empty + 5 gives 5. A non-empty value must be a boxed
// decimal for the cast.
cell.Value = ( ( cell.Value == DBNull.Value ? Decimal.Zero : (decimal)cell.Value) + values.NewValue);
}
}
break; 
}
case TypeIncrement.SUB : {
foreach(UltraGridCell cell in this.ultraGrid1.Selected.Cells.All) {
if (cell.Column.Key == "ProductType") {
cell.Value = values.ProductTypeValue;
} else {
cell.Value = ((cell.Value == DBNull.Value ? Decimal.Zero : (decimal)cell.Value) - values.NewValue);
// A result below zero is set to 0: 3 − 5 gives 0.
if(Convert.ToDecimal(cell.Value) < Decimal.Zero) {
cell.Value = 0;
}
}
}
break; 
}
}
values.Dispose();
// Commits the cell edits to the grid's data source.
this.ultraGrid1.UpdateData();

}

public void ApplyDefaultGridSettings(UltraGrid grid) {
grid.Text = string.Empty;
grid.DisplayLayout.Appearance.BackColor = Color.WhiteSmoke;
grid.DisplayLayout.Appearance.BackColor2 = Color.Gainsboro; 
grid.DisplayLayout.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
grid.DisplayLayout.Override.CellAppearance.BorderColor = Color.Silver; 
grid.DisplayLayout.Override.RowAppearance.BorderColor = Color.Silver;
grid.DisplayLayout.Override.RowAppearance.BackColor = Color.Ivory;
grid.DisplayLayout.Override.RowAlternateAppearance.BackColor = Color.AliceBlue;
}

public virtual void Properties(UltraGridRow row) {

}

/// <summary>
/// Returns true (invalid) at the first enabled, visible control with nothing checked, after a
/// message naming that control. Only that first control is reported.
/// </summary>
public bool CheckOnParamInvalid() {
foreach(ComboGridControl cgc in this.controls) {
if( cgc.Enabled == true && cgc.Visible == true && !cgc.IsItemsChecked()) {

MessageBox.Show(string.Format(ResManager.GetString(ResourceMessage.ErrorEmptyList),
cgc.ToString()), ResManager.GetString(ResourceMessage.Error)); 

return true;
}
}
return false;
}

public void ClearFonars() {
foreach(ComboGridControl cgc in controls) {
cgc.SetErrorProvider(string.Empty);
}
}

/// <summary>
/// Marks every column as excluded from the column chooser; a null collection is ignored.
/// </summary>
protected void SetRowsInvisibleInColumnChooser(ColumnsCollection columns)
{
if(columns == null)
return;
foreach(UltraGridColumn col in columns)
{
col.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
}
}
}
}
