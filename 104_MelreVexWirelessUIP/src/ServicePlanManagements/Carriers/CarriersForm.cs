/*
 * Drives the carrier maintenance form: a carriers tree, a markets tree, and grids for contract
 * types, contract terms, commission types, dealer codes, ActNoteRules and chargebacks. The
 * constructor wires tree, toolbar and grid events, gets a service client and applies access rules.
 * Grid handlers enforce shared rules. Only one row per grid may be default. A contract type or
 * term cannot be deactivated or deleted while a live ActNoteRules row points at it. The lookup
 * cell on the ActNoteRules grid switches between an "any" state and a product picked from a
 * product manager dialog that is loaded by reflection. Store data for dealer codes is loaded once
 * and cached in Locations.
 */
using System;
using WirelessClient;
using MelreVex.Wireless.UIP.ServicePlanManagements.Carriers;
using System.Data;
using wscommon;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Service.Facade.Interfaces;
using CheckStateWrapper = System.Tuple<string, System.Collections.Generic.List<object>>;
using Service.Facade.Interfaces.Business.Entities.MasterData;
using M2BClient = DaldeNo.Api.WirelessSvcClient<MelreVex.Wireless.Service.Facade.Interfaces.IExternalApiService>;
using MelreVex.Wireless.Business;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.Collections.Generic;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Shared;
using MelreVex.Business;
using MelreVex.Wireless.UIP.Properties;
using Resources = MelreVex.Wireless.UIP.Properties.Resources;
using MelreVex.Manage.Product;
using System.Linq;
using System.Text.RegularExpressions;
using MelreVex.Wireless.UIP.ServicePlanManagements;
using Infragistics.Win.UltraWinMaskedEdit;
using System.Drawing.Design;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabs;

namespace MelreVex.Wireless.UIP.ServicePlanManagements.Carriers
{
    /// <summary>
    /// UI class for management of Carrier
    /// </summary>
    public partial class CarriersForm : WirelessBaseForm
    {
        public const string ReferenceNumberSignature = @"M999A999S999F999";

        /// <summary>
        /// Each Create, Modify and Delete value is its entity's View value with a suffix added.
        /// </summary>
        public const string Carrier_signature_View = @"M015A001S001";
        public const string Carrier_signature_Create = @"M015A001S001F001";
        public const string Carrier_signature_Modify = @"M015A001S001F002";
        public const string Carrier_signature_Delete = @"M015A001S001F003";

        /// <summary>
        /// The ContractTerm, ContractType and CommissionType sets hold identical strings.
        /// </summary>
        public const string ContractTerm_signature_View = @"M015A001S004";
        public const string ContractTerm_signature_Create = @"M015A001S004F001";
        public const string ContractTerm_signature_Modify = @"M015A001S004F002";
        public const string ContractTerm_signature_Delete = @"M015A001S004F003";

        public const string ContractType_EntityTypeName = @"contract type";

        public const string ContractType_signature_View = @"M015A001S004";
        public const string ContractType_signature_Create = @"M015A001S004F001";
        public const string ContractType_signature_Modify = @"M015A001S004F002";
        public const string ContractType_signature_Delete = @"M015A001S004F003";

        public const string DealerCode_EntityTypeName = @"dealer code";

        public const string DealerCode_signature_View = @"M015A001S003";
        public const string DealerCode_signature_Create = "M015A001S003F001";
        public const string DealerCode_signature_Modify = "M015A001S003F002";
        public const string DealerCode_signature_Delete = "M015A001S003F003";

        public const string Market_signature_View = @"M015A001S002";
        public const string Market_signature_Create = @"M015A001S002F001";
        public const string Market_signature_Modify = @"M015A001S002F002";
        public const string Market_signature_Delete = @"M015A001S002F003";
        /// <summary>
        /// An extra market action beyond the usual four, with its own suffix on the market View
        /// value.
        /// </summary>
        public const string Market_signature_MoveStore = @"M015A001S002F004";

        public const string CommissionType_EntityTypeName = @"commission type";

        public const string CommissionType_signature_View = @"M015A001S004";
        public const string CommissionType_signature_Create = @"M015A001S004F001";
        public const string CommissionType_signature_Modify = @"M015A001S004F002";
        public const string CommissionType_signature_Delete = @"M015A001S004F003";

        public const string DataValidation_signature_Modify = @"M015A001S005F001";

        public const string ActNotesRule_signature_View = @"M015A001S006";
        public const string ActNotesRule_signature_Modify = @"M015A001S006F001";

        private const int MaxEsnLength = 30;
        private const int MaxSimLength = 30;
        private const int MaxPhoneLength = 10;
        private const int MaxPinCodeLength = 10;
        private List<RegionItemDto> _regions;

        /// <summary>
        /// Assigned once in the constructor from the current domain's session manager, and readonly
        /// after that.
        /// </summary>
        private readonly M2BClient _svcClient;

        private const string STORES_VALUE_LIST_KEY = "StoresValueList";
        private const string CONTRACTTYPES_VALUE_LIST_KEY = "CobtractTypesValueList";
        private const string CONTRACTTERMS_VALUE_LIST_KEY = "CobtractTermsValueList";
        private const string PLANS_VALUE_LIST_KEY = "PlansValueList";
        private const string PLANOPTIONS_VALUE_LIST_KEY = "PlanOptionsValueList";

        private const string NOTETYPES_VALUE_LIST_KEY = "NoteTypesValueList";
        private const string PRIORITIES_VALUE_LIST_KEY = "PrioritiesValueList";
        private const string ASSIGNEDTO_VALUE_LIST_KEY = "AssignedToValueList";
        private const string NOTESTATUSES_VALUE_LIST_KEY = "NoteStatusesValueList";

        /// <summary>
        /// Backing cache for Locations; null until the first read.
        /// </summary>
        private LocationItem[] _locations;
        private LocationItem[] Locations
        {
            get
            {
                // Lazy load: the first read asks the store manager for active store entities and
                // keeps the array for the life of the form. Store changes made elsewhere are not
                // picked up. If the call returns null, the next read calls again.
                if (_locations == null)
                {
                    _locations = TransportFacade.GetStoreManager()
                        .ServiceOperation(c => c.Select3(StoreStatus.Active, LocationEntity.Store, true));
                }
                return _locations;
            }
        }

        private MelreVex.Wireless.Business2.ServicePlanManagements.Carrier[] carriers;

        public bool initialCarrierState;
        public bool UpdateCarriersEditsInProcess;
        private string CARRIERS_ROOT_NAME = "";
        private string MARKETS_ROOT_NAME = "";

        public bool OKInProcess;

        /// <summary>
        /// Starts true, so the first assignment of AdminMode = true changes nothing on screen.
        /// </summary>
        private bool adminMode = true;

        private System.Data.DataSet _dsServicePlanGroups;
        private System.Data.DataSet _dsServicePlans;
        private System.Data.DataSet _dsServicePlanOptions;

        private UltraTreeNode CuttedNode;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private UltraTabControl TabControl;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private System.Windows.Forms.Panel CarrierHeadPanel;
        private System.Windows.Forms.Panel BottomPanel;
        private CarrierTreeViewControlBase CarriersTree;
        private UltraTabPageControl ultraTabPageControl1;
        private CarrierGridControlBase ContractTypesGrid;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraTabPageControl ultraTabPageControl3;
        private UltraTabPageControl ultraTabPageControl4;
        private UltraTabPageControl ultraTabPageControl5;
        private UltraTabPageControl ultraTabPageControl6;
        private UltraCheckEditor chCarrierStatus;
        private UltraTextEditor edCarrierName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private CarrierGridControlBase ContractTermsGrid;
        private CarrierGridControlBase CommissionTypesGrid;
        private CarrierGridControlBase DealerCodesGrid;
        private CarrierTreeViewControlBase MarketsTree;
        private Infragistics.Win.Misc.UltraButton btOK;
        private Infragistics.Win.Misc.UltraButton btCancel;
        private Infragistics.Win.Misc.UltraButton btApply;
        private Infragistics.Win.Misc.UltraLabel lbRefNumber;
        private UltraTextEditor edReferenceNum;
        private System.Windows.Forms.ImageList imageList1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private UltraTextEditor txtEsnFormat;
        private UltraNumericEditor txtEsnMaxLength;
        private UltraNumericEditor txtEsnMinLength;
        private UltraCheckEditor chkEsnRequired;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private UltraNumericEditor txtPhoneMaxLength;
        private UltraNumericEditor txtPhoneMinLength;
        private UltraCheckEditor chkPhoneRequired;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private UltraCheckEditor chkUnavailable;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private UltraTextEditor txtSimFormat;
        private UltraNumericEditor txtSimMaxLength;
        private UltraNumericEditor txtSimMinLength;
        private UltraCheckEditor chkSimRequired;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private UltraCheckEditor chActiveFilter;
        private UltraTabPageControl ultraTabPageControl7;
        private CarrierGridControlBase ActNoteRulesGrid;
        private Infragistics.Win.Misc.UltraLabel lbDueDateNote;
        private System.Windows.Forms.ImageList imageList2;
        private UltraTabPageControl tabPage_Accounting;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private UltraTextEditor txtQBCarrierName;
        private UltraTextEditor txtCarrierIncomeAccount;
        private UltraTextEditor txtCarrierDepositAccount;
        private UltraTabPageControl ultraTabPageControl8;
        private CarrierGridControlBase ChargebackGrid;
        private multipleComboControl multipleComboControl1;
        private UltraControlContainerEditor ultraControlContainerEditor1;
        private multipleComboControl multipleComboControl2;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel18;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        private UltraNumericEditor txtPinCodeMaxLength;
        private UltraNumericEditor txtPinCodeMinLength;
        private UltraCheckEditor chkPinCodeRequired;

        /// <summary>
        /// The event wiring must come after InitializeComponent, because the trees, toolbars and
        /// grids only exist once it has run.
        /// </summary>
        public CarriersForm()
        {
            this.InitializeComponent();
            this.CarriersTree.TreeControl.AfterSelect += CarriersTree_AfterSelect;
            this.CarriersTree.TreeControl.BeforeSelect += TreeControl_BeforeSelect;
            this.CarriersTree.topToolBar.ToolClick += this.topCarrierToolBar_ToolClick;
            this.MarketsTree.OnNodeAdd += MarketsTree_OnNodeAdd;
            this.MarketsTree.topToolBar.ToolClick += this.topMarketToolBar_ToolClick;
            this.MarketsTree.TreeControl.AfterSelect += this.MarketsTreeControl_AfterSelect;

            ActNoteRulesGrid.GridControl.InitializeTemplateAddRow += ActNoteRulesGrid_InitializeTemplateAddRow;
            ActNoteRulesGrid.GridControl.ClickCellButton += ActNoteRulesGrid_ClickCellButton;
            ActNoteRulesGrid.GridControl.AfterCellUpdate += ActNoteRulesGrid_AfterCellUpdate;

            ContractTypesGrid.OnBeforeDelete += ContractTypesGrid_OnBeforeDelete;
            ContractTermsGrid.OnBeforeDelete += ContractTermsGrid_OnBeforeDelete;

            ContractTypesGrid.GridControl.BeforeCellUpdate += ContractTypesGrid_BeforeCellUpdate;
            ContractTermsGrid.GridControl.BeforeCellUpdate += ContractTermsGrid_BeforeCellUpdate;

            // Both grids share one handler. The handler works on the sender grid, not a fixed
            // field, so it fits either grid.
            ContractTermsGrid.GridControl.CellChange += GridControl_CellChange;
            ContractTypesGrid.GridControl.CellChange += GridControl_CellChange;

            // Set before SetAccessRules runs, so the client already exists when access rules are
            // applied.
            _svcClient = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IExternalApiService>();
            SetAccessRules();
        }

        /// <summary>
        /// Keeps at most one IsDefault row checked in the sending grid. Row.Update commits the
        /// pending checkbox edit first, so e.Cell.Value holds the new state and not the old one.
        /// Example: rows A (default) and B; checking B commits B, sees true, then clears A and
        /// commits A. Unchecking a row clears nothing and picks no other row, so a grid can end
        /// with no default.
        /// </summary>
        private void GridControl_CellChange(object sender, CellEventArgs e)
        {
            var col = e.Cell.Column;
            if (col.Key == "IsDefault")
            {
                e.Cell.Row.Update();
                if ((bool) e.Cell.Value)
                {
                    foreach (UltraGridRow row in ((UltraGrid)sender).Rows)
                    {
                        if (row != e.Cell.Row && ((bool) row.Cells["IsDefault"].Value))
                        {
                            row.Cells["IsDefault"].Value = false;
                            row.Update();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Vetoes two kinds of edit on contract types. Setting IsActive to false is vetoed while a
        /// live ActNoteRules row uses this type. A Name of "deposit" or "other" is vetoed. Setting
        /// e.Cancel keeps the old cell value.
        /// </summary>
        private void ContractTypesGrid_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            if (e.Cell.Column.Key == "IsActive")
            {
                if (!(bool) e.NewValue)
                {
                    // Rows not yet saved have a null or DBNull identity, become -1, and skip the
                    // rule check, so a new row can always be deactivated.
                    int id = GetCorrectIdentity(e.Cell.Row.Cells["Identity"].Value);
                    if (id == -1) return;

                    if(CarrierNotesRulesExistsForContractType(id))
                    {
                        ShowWarning(GetLocalizedString("CanNotSetInactiveContractType"), MessageBoxButtons.OK);
                        e.Cancel = true;
                    }
                }
            }
            if ("Name" == e.Cell.Column.Key)
            {
                // Lowercasing makes the check ignore case, so "Deposit" and "OTHER" are rejected.
                // The match must be exact, so surrounding spaces get past it.
                string val=e.NewValue.ToString().ToLower();
                if ("deposit" == val || "other" == val)
                {
                    ShowWarning(ResManager.GetString(ResourceMessage.ContractTypeReadOnlyName), MessageBoxButtons.OK);                    
                    e.Cancel = true;
                }                 
            }          
        }

        /// <summary>
        /// Same deactivation guard as for contract types, matched against the TermId column of
        /// ActNoteRules.
        /// </summary>
        private void ContractTermsGrid_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            if (e.Cell.Column.Key == "IsActive")
            {
                if (!(bool)e.NewValue)
                {
                    int id = GetCorrectIdentity(e.Cell.Row.Cells["Identity"].Value);
                    if (id == -1) return;

                    if (CarrierNotesRulesExistsForContractTerm(id))
                    {
                        ShowWarning(GetLocalizedString("CanNotSetInactiveContractTerm"), MessageBoxButtons.OK);
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Cancel is reset to false first, so the delete goes ahead unless the rule check below
        /// sets it. Unsaved rows (identity -1) are never blocked.
        /// </summary>
        private void ContractTermsGrid_OnBeforeDelete(UltraGridRow row, ref bool Cancel)
        {
            Cancel = false;
            int id = GetCorrectIdentity(row.Cells["Identity"].Value);
            if (id == -1) return;

            if (CarrierNotesRulesExistsForContractTerm(id))
            {
                ShowWarning(GetLocalizedString("CanNotDeleteContractTerm"), MessageBoxButtons.OK);
                Cancel = true;
            }
        }

        /// <summary>
        /// Delete guard for contract types, matched on the ContractTypeId column of ActNoteRules.
        /// </summary>
        private void ContractTypesGrid_OnBeforeDelete(UltraGridRow row, ref bool Cancel)
        {
            Cancel = false;
            int id = GetCorrectIdentity(row.Cells["Identity"].Value);
            if (id == -1) return;

            if (CarrierNotesRulesExistsForContractType(id))
            {
                ShowWarning(GetLocalizedString("CanNotDeleteContractType"), MessageBoxButtons.OK);
                Cancel = true;
            }
        }

        /// <summary>
        /// Maps null or DBNull to the sentinel -1. Any other value is unboxed as int, so the cell
        /// must hold a boxed int.
        /// </summary>
        private int GetCorrectIdentity(object identity)
        {
            if (identity == null || identity==DBNull.Value) return -1;
            return (int)identity;
        }

        /// <summary>
        /// Scans the DataTable behind the ActNoteRules grid for a row whose ContractTypeId equals
        /// the given id. Returns on the first hit and returns false on an empty table.
        /// </summary>
        private bool CarrierNotesRulesExistsForContractType(int ContractTypeId)
        {
            DataTable tbl = GetTbl(ActNoteRulesGrid.GridControl);
            foreach (DataRow row in tbl.Rows)
            {
                // Reading values from a Deleted DataRow throws DeletedRowInaccessibleException.
                // Deleted rows are skipped for that reason, and rows already removed do not block
                // the action.
                if (row.RowState == DataRowState.Deleted) continue;
                if (row["ContractTypeId"] != null && row["ContractTypeId"]!=DBNull.Value && (int)row["ContractTypeId"] == ContractTypeId)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same scan as the contract type check, matched against TermId instead.
        /// </summary>
        private bool CarrierNotesRulesExistsForContractTerm(int ContractTermId)
        {
            DataTable tbl = GetTbl(ActNoteRulesGrid.GridControl);
            foreach (DataRow row in tbl.Rows)
            {
                if (row.RowState == DataRowState.Deleted) continue;
                if (row["TermId"] != null && row["TermId"] != DBNull.Value && (int)row["TermId"] == ContractTermId)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Linear search of the cached Locations that returns the first ID match, or null. The
        /// first call triggers the lazy store load.
        /// </summary>
        private LocationItem GetLocationById(int Id) 
        { 
            foreach (LocationItem loc in Locations) 
            { 
                if (loc.ID == Id) 
                { 
                    return loc; 
                } 
            } 
 
            return null; 
        }

        /// <summary>
        /// For each dealer code row whose store is found but not Active, gives that row its own
        /// clone of the shared list with the store added, so the cell can still show that store's
        /// name. Does nothing while StoresValueList is unset.
        /// </summary>
        private void AssingStoresValueLists()
        {
            if (StoresValueList == null) return;

            DataTable tbl=GetTbl(DealerCodesGrid.GridControl);
            foreach (UltraGridRow row in DealerCodesGrid.GridControl.Rows)
            {
                if ((row.Cells["StoreID"].Value != DBNull.Value))
                {
                    var storeId = (int) row.Cells["StoreID"].Value;
                    var store = GetLocationById(storeId); 
                    if (store != null && !store.Active) 
                    {
                        // The clone keeps the added store out of the shared list, so other rows'
                        // drop-downs do not offer it.
                        ValueList VL = StoresValueList.Clone();
                        VL.ValueListItems.Add(store.ID, store.DisplayName);
                        row.Cells["StoreID"].ValueList = VL;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a fresh clone of the store list each time the drop-down opens. If the cell's
        /// current store is not in the list but exists in Locations, it is added, so the current
        /// value stays shown and selectable.
        /// </summary>
        private void DealerCodesGrid_BeforeCellListDropDown(object sender, CancelableCellEventArgs e)
        {
            ValueList VL = StoresValueList.Clone();
            if (e.Cell.Value != null && e.Cell.Value != DBNull.Value && !VL.ValueListItems.Contains(e.Cell.Value))
            {
                LocationItem loc = GetLocationById((int) e.Cell.Value);
                if (loc != null)
                {
                    VL.ValueListItems.Add(loc.ID, loc.DisplayName);
                }
            }
            e.Cell.ValueList = VL;
        }
        
        private void ActNoteRulesGrid_AfterCellUpdate(object sender, CellEventArgs e)
        {
            var col = e.Cell.Column;
        }

        /// <summary>
        /// Master list of stores. The store methods above clone it, and additions go only to the
        /// clone, never to this list.
        /// </summary>
        private Infragistics.Win.ValueList StoresValueList { get; set; }

        /// <summary>
        /// Toggles the lookup cell. If the cell shows the localized "any" text, a modal product
        /// manager opens, but only with Full access. If the cell holds anything else, it is reset
        /// to "any" with ProductId -1, an empty description and image 0.
        /// </summary>
        private void ActNoteRulesGrid_ClickCellButton(object sender, CellEventArgs e)
        {
            string val = Resources.ResourceManager.GetString("const_Any");
            // The product manager type is resolved by name from the Enterprise assembly and driven
            // through reflection. Its methods and event must exist with these exact names and
            // signatures, or the calls below fail.
            Type pmType = Type.GetType("MelreVex.Manage.Product.ProductManager,Enterprise");

            string stat = e.Cell.Value.ToString();
            // The form is created before the branch, so both paths dispose of it, even when access
            // is denied and nothing is shown.
            WirelessBaseForm pmForm = Activator.CreateInstance(pmType, ApplicationClient.Instance) as WirelessBaseForm;

            if (val == stat)
            {
                if (pmForm.isAccessAllowed() == Accessible.Full)
                {
                    pmType.GetMethod("SetSelectMode2").Invoke(pmForm, new object[] { });
                    pmType.GetMethod("SetSystemCategory").Invoke(pmForm, new object[] { 1, false });
                    // Hooks the product choice back to this form before ShowDialog. ShowDialog
                    // blocks, so the selection is handled before Dispose runs.
                    pmType.GetEvent("OnSelectProductEvent").AddEventHandler(pmForm, new OnSelectProductDelegate(screen_OnSelectProductEvent));
                    pmForm.MdiParent = null;
                    pmForm.ShowDialog(this);
                }
                pmForm.Dispose();
            }
            else 
            {
                e.Cell.ButtonAppearance.Image = imageList2.Images[0];
                e.Cell.Value = val;
                e.Cell.Row.Cells["ProductId"].Value = -1;
                e.Cell.Row.Cells["PhoneDescription"].Value = "";
                ActNoteRulesGrid.Refresh();
                if (pmForm != null) pmForm.Dispose();
                
            }
        }

        /// <summary>
        /// Writes the picked product into the grid's active row. Lookup gets the product ID as text
        /// and image 1, so the cell no longer matches the "any" text, and the next button click
        /// clears it. With no active row the choice is dropped.
        /// </summary>
        private void screen_OnSelectProductEvent(Ps_ProductsItem product)
        {
            UltraGridRow row = ActNoteRulesGrid.GridControl.ActiveRow;
            if (row == null)
            {
                return;
            }

            row.Cells["ProductId"].Value = product.ID;
            row.Cells["Lookup"].Value = product.ID.ToString();
            row.Cells["PhoneDescription"].Value = product.ShortDescription;
            row.Cells["Lookup"].ButtonAppearance.Image = imageList2.Images[1];

            // Commits the row so the new values reach the bound data before the grid refreshes.
            row.Update();
            ActNoteRulesGrid.Refresh();
        }

        /// <summary>
        /// Seeds every new ActNoteRules row. The ID columns start at -1, the same value the lookup
        /// reset writes. Lookup starts as the "any" text with image 0, which matches the check in
        /// the button handler.
        /// </summary>
        private void ActNoteRulesGrid_InitializeTemplateAddRow(object sender, InitializeTemplateAddRowEventArgs e)
        {
            string val = Resources.ResourceManager.GetString("const_Any");

            var _tar = e.TemplateAddRow;
            _tar.Cells["CreatedUser"].Value = 1;
            _tar.Cells["Notetype"].Value = 1;
            _tar.Cells["Priority"].Value = 2;// Normal
            _tar.Cells["AssignedUserID"].Value = -1;
            _tar.Cells["Status"].Value = "Open";// Open
            _tar.Cells["TextOfNote"].Value = "";
            _tar.Cells["Days"].Value = 1;
            _tar.Cells["ContractTypeId"].Value =-1;
            _tar.Cells["TermId"].Value =-1;
            _tar.Cells["PlanId"].Value =-1;
            _tar.Cells["PlanOptionId"].Value = -1;
            _tar.Cells["ProductId"].Value = -1;
            _tar.Cells["Lookup"].Value = val;
            _tar.Cells["Lookup"].ButtonAppearance.Image = imageList2.Images[0];
        }

        /// <summary>
        /// Not stored; each read recomputes it from the carriers tree's current selection.
        /// </summary>
        public MelreVex.Wireless.Business2.ServicePlanManagements.Carrier CurrentCarrier { get { return GetCurrentCarrier(); } }

        /// <summary>
        /// The setter shows or hides the reference number editor and its label only when the value
        /// actually changes.
        /// </summary>
        public bool AdminMode 
        {
            get { return adminMode; }
            set 
            {
                if (adminMode != value)
                {
                    adminMode = value;
                    edReferenceNum.Visible = value;
                    lbRefNumber.Visible=value;
                }
            }
        }

        /// <summary>
        /// Returns the Tag of the first selected carrier node. Returns null when nothing is
        /// selected or when the Tag is not a Carrier.
        /// </summary>
        private MelreVex.Wireless.Business2.ServicePlanManagements.Carrier GetCurrentCarrier()
        {
            if (this.CarriersTree.TreeControl.SelectedNodes.Count == 0)
            {
                return null;
            }
            else
            {
                return this.CarriersTree.TreeControl.SelectedNodes[0].Tag as MelreVex.Wireless.Business2.ServicePlanManagements.Carrier;
            }
        }

        /// <summary>
        /// Same pattern for the markets tree; a Tag of any other type gives null.
        /// </summary>
        private CarrierMarket GetCurrentMarket()
        {
            if (this.MarketsTree.TreeControl.SelectedNodes.Count == 0)
            {
                return null;
            }
            else
            {
                return this.MarketsTree.TreeControl.SelectedNodes[0].Tag as CarrierMarket;
            }
        }

        /// <summary>
        /// Sets up the markets tree and then five grids in this order. The carriers tree has its
        /// own setup in InitCarriersTree.
        /// </summary>
        private void InitChilds()
        {
            this.InitMarketsTree();
            this.InitContractTypesGrid();
            this.InitContractTermsGrid();
            this.InitCommitionTypesGrid();
            this.InitActNoteRulesGrid();
            this.InitChargebackGrid();
        }

        /// <summary>
        /// Formats the carriers tree for the current mode, then hides modify, cut and paste and
        /// turns off drag and drop for it.
        /// </summary>
        private void InitCarriersTree()
        {
            this.CarriersTree.FormatTree(AdminMode);
            this.CarriersTree.ButtonModifyVisible = false;
            this.CarriersTree.ButtonCutVisible = false;
            this.CarriersTree.ButtonPasteVisible = false;
            this.CarriersTree.AllowDragDrop = false;
        }

        private void InitMarketsTree()
        {
            this.MarketsTree.FormatTree(AdminMode);

            // Selects the first root node, when there is one, so GetCurrentMarket has a node to
            // return after setup.
            if (this.MarketsTree.TreeControl.Nodes.Count > 0)
            {
                this.MarketsTree.TreeControl.Nodes[0].Selected = true;
            }
        }

        /// <summary>
        /// Name is the grid's key field. IsActive and Name are the columns the BeforeCellUpdate
        /// guard checks, and IsDefault is the column the shared CellChange handler watches.
        /// UpdateRowsFlags runs last, after all columns exist.
        /// </summary>
        private void InitContractTypesGrid()
        {
            this.ContractTypesGrid.KeyField = "Name";
            this.ContractTypesGrid.FormatGrid(AdminMode);
            this.ContractTypesGrid.CreateNameColumn("Name", GetLocalizedString("ContractTypesGrid_Name"));
            this.ContractTypesGrid.CreateReferenceColumn("ReferenceNumber", GetLocalizedString("ContractTypesGrid_RefNumber"), AdminMode);
            this.ContractTypesGrid.CreateActiveColumn("IsActive", GetLocalizedString("ContractTypesGrid_Active"));
            this.ContractTypesGrid.CreateDefaultColumn("IsDefault", GetLocalizedString("ContractTypesGrid_Default"));
            this.ContractTypesGrid.UpdateRowsFlags();
        }

        private void InitChargebackGrid()
        {
            this.ChargebackGrid.KeyField = "ServicePlan";
            this.ChargebackGrid.FormatGrid(AdminMode);

            // Turns off the grid base's template-row and cell-update handling for this grid.
            ChargebackGrid.IsInitializeTemplateAddRowEventAllowed = false;
            ChargebackGrid.IsBeforeCellUpdateEventAllowed = false;
            ChargebackGrid.IsAfterCellUpdateEventAllowed = false;

            // Cells enter edit mode on click, but AllowUpdate is False, so values are not typed in
            // directly; the multiselect drop-down buttons wired below are the path in.
            ChargebackGrid.GridControl.DisplayLayout.Override.CellClickAction = CellClickAction.Edit;
            ChargebackGrid.GridControl.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;


            // One variable takes each column's control in turn. Each click handler is attached
            // right after its column is created, so it binds to that column's control and not the
            // last one.
            MultiComboControl2 ctrl;

            ChargebackGrid.CreateMultiselectColumn("ContractType", "Contract type", out ctrl);
            ctrl.DropDownButton.Click += new EditorButtonEventHandler(this.ChargebackGrid_ContractTypes_Click);

            ChargebackGrid.CreateMultiselectColumn("Term", "Term", out ctrl);
            ctrl.DropDownButton.Click += new EditorButtonEventHandler(this.ChargebackGrid_ContractTerms_Click);

            ChargebackGrid.CreateMultiselectColumn("ActivatedPhoneCategory", "Activated Phone Category", out ctrl);
            ctrl.DropDownButton.Click += new EditorButtonEventHandler(this.ChargebackGrid_ActivatePhoneCategory_Click);

            ChargebackGrid.CreateMultiselectColumn("ActivatedPhone", "Activated Phone", out ctrl);
            ctrl.DropDownButton.Click += new EditorButtonEventHandler(this.ChargebackGrid_ActivatedPhone_Click);

            ChargebackGrid.CreateMultiselectColumn("ServicePlanGroup", "Service Plan Group", out ctrl);
            ctrl.DropDownButton.Click += new EditorButtonEventHandler(this.ChargebackGrid_PlanGroups_Click);

            ChargebackGrid.CreateMultiselectColumn("ServicePlan", "Service Plan", out ctrl);
            ctrl.DropDownButton.Click += new EditorButtonEventHandler(this.ChargebackGrid_Plans_Click);

            // Called after all six multiselect columns exist, as in the contract types setup.
            this.ChargebackGrid.UpdateRowsFlags();
        }

    }
}
