/*
 * Shows a carrier's service plans for one product in an editable grid, derives per-plan prices and
 * profits from stored sums, and filters rows by market, contract term and contract type.
 * SetServicePlans is the entry point: it hooks the plan item's AllowToSellChanged event, fills the
 * three filter combos from the carrier, adds four computed decimal columns to the first table,
 * binds it and runs RecalcPlanPricing over every row. The grid's layout setup copies the combo
 * items into column value lists, so the combos have to be filled before binding, and
 * SetServicePlans does that. A user edit to a computed cell is checked in BeforeCellUpdate, which
 * shifts MinSum or SuggestSum by the size of the edit; AfterCellUpdate then recomputes that row
 * from the sums and sets HasChanged. Product must be assigned before any pricing runs, and StoreID
 * only locks the market filter once a DataSet is bound.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace MelreVex.Wireless.UIP.ServicePlanManagements
{
    /// <summary>
    /// Holds one bound plan DataSet at a time; SetServicePlans and Clear replace the carrier, the
    /// filter combos and the grid source together.
    /// </summary>
    public class ServicePlanManagment : ValnoLia.Localization.LocalizationUserControlBase
    {
        #region Form Controls

        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// The three filter combos share one SelectionChanged handler, and their items also become
        /// the value lists of the grid's ID columns.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor viewFilterContractType;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor viewFilterContractTerm;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor viewFilterMarket;
		/// <summary>
		/// Bound to the plan DataSet; its first band holds every plan row along with the computed
		/// price and profit columns.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraGrid dgServicePlans;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// InitializeComponent never creates this container, which is why Dispose checks it for
        /// null.
        /// </summary>
        private System.ComponentModel.Container components;
        /// <summary>
        /// Supplies the active markets, terms and types loaded into the combos; Clear sets it to
        /// null, which empties the combos.
        /// </summary>
        private MelreVex.Wireless.Business2.ServicePlanManagements.Carrier _carrier;
        /// <summary>
        /// Its Cost or AVGCost is subtracted in every pricing pass, so it must be set before a
        /// DataSet is bound or a cell is edited.
        /// </summary>
        private MelreVex.Business.Ps_ProductsItem _product;
        /// <summary>
        /// Zero means no store; any other value pins the market filter to that store's market.
        /// </summary>
        private int _storeID;
        /// <summary>
        /// The only object whose AllowToSellChanged event this control listens to; SetServicePlans
        /// unhooks the previous one before storing a new one.
        /// </summary>
        private MelreVex.Business.Ps_Stores_Product_ServicePlansItem _servicePlanItem;
        /// <summary>
        /// Set to true on every cell edit; nothing in this control sets it back to false.
        /// </summary>
        private bool _hasChanged;

        #endregion

        #region Constructor And Destructor

        public ServicePlanManagment()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Designer components are released only when disposing is true, meaning an explicit
        /// Dispose rather than a finalizer; the base call runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

            }

            base.Dispose(disposing);
        }

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(19944188);
            Infragistics.Win.ValueList valueList3 = new Infragistics.Win.ValueList(19950907);
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(19961126);
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.viewFilterContractType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.viewFilterContractTerm = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.viewFilterMarket = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.dgServicePlans = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewFilterContractType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewFilterContractTerm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewFilterMarket)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgServicePlans)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.viewFilterContractType);
            this.panel1.Controls.Add(this.viewFilterContractTerm);
            this.panel1.Controls.Add(this.viewFilterMarket);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(668, 40);
            this.panel1.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(400, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 16);
            this.label3.TabIndex = 8;
            this.label3.Text = "Contract Type:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(184, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 16);
            this.label2.TabIndex = 7;
            this.label2.Text = "Contract Term:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 16);
            this.label1.TabIndex = 6;
            this.label1.Text = "Market:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // viewFilterContractType
            // 
            this.viewFilterContractType.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
            this.viewFilterContractType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.viewFilterContractType.Location = new System.Drawing.Point(488, 8);
            this.viewFilterContractType.Name = "viewFilterContractType";
            this.viewFilterContractType.Size = new System.Drawing.Size(120, 21);
            this.viewFilterContractType.TabIndex = 5;
            this.viewFilterContractType.SelectionChanged += new System.EventHandler(this.viewFilterMarket_SelectionChanged);
            // 
            // viewFilterContractTerm
            // 
            this.viewFilterContractTerm.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
            this.viewFilterContractTerm.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.viewFilterContractTerm.Location = new System.Drawing.Point(272, 8);
            this.viewFilterContractTerm.Name = "viewFilterContractTerm";
            this.viewFilterContractTerm.Size = new System.Drawing.Size(120, 21);
            this.viewFilterContractTerm.TabIndex = 3;
            this.viewFilterContractTerm.SelectionChanged += new System.EventHandler(this.viewFilterMarket_SelectionChanged);
            // 
            // viewFilterMarket
            // 
            this.viewFilterMarket.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
            this.viewFilterMarket.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.viewFilterMarket.HideSelection = false;
            this.viewFilterMarket.Location = new System.Drawing.Point(56, 8);
            this.viewFilterMarket.Name = "viewFilterMarket";
            this.viewFilterMarket.Size = new System.Drawing.Size(120, 21);
            this.viewFilterMarket.TabIndex = 1;
            this.viewFilterMarket.SelectionChanged += new System.EventHandler(this.viewFilterMarket_SelectionChanged);
            // 
            // dgServicePlans
            // 
            this.dgServicePlans.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
            ultraGridBand1.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand1.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.dgServicePlans.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.dgServicePlans.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.dgServicePlans.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.dgServicePlans.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.dgServicePlans.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Vertical;
            valueList2.Key = "Markets";
            valueList3.Key = "ContractTerms";
            valueList1.Key = "ContractTypes";
            this.dgServicePlans.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList2,
            valueList3,
            valueList1});
            this.dgServicePlans.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgServicePlans.Location = new System.Drawing.Point(0, 0);
            this.dgServicePlans.Name = "dgServicePlans";
            this.dgServicePlans.Size = new System.Drawing.Size(668, 317);
            this.dgServicePlans.TabIndex = 2;
            this.dgServicePlans.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgServicePlans_AfterCellUpdate);
            this.dgServicePlans.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.dgServicePlans_InitializeLayout);
            this.dgServicePlans.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.dgServicePlans_BeforeCellUpdate);
            this.dgServicePlans.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.dgServicePlans_CellDataError);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(674, 376);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Pricing By Service Plan Details";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dgServicePlans);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 56);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(668, 317);
            this.panel2.TabIndex = 4;
            // 
            // ServicePlanManagment
            // 
            this.Controls.Add(this.groupBox1);
            this.Name = "ServicePlanManagment";
            this.Size = new System.Drawing.Size(674, 376);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewFilterContractType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewFilterContractTerm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewFilterMarket)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgServicePlans)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

		}
        #endregion

        #region Public Properties

        /// <summary>
        /// Null when nothing is bound or the source is not a DataSet; RecalcPlanPricing and
        /// SetMarketFilter treat that null as nothing loaded.
        /// </summary>
        public DataSet ServicePlans
        {
            get { return this.dgServicePlans.DataSource as DataSet; }
        }

        /// <summary>
        /// The carrier last passed to SetServicePlans; SetMarketFilter hands it to the plan manager
        /// to look up the store's market.
        /// </summary>
        public MelreVex.Wireless.Business2.ServicePlanManagements.Carrier CurrentCarrier
        {
            get { return _carrier; }
        }

        /// <summary>
        /// The setter reapplies the market filter at once, so set it after SetServicePlans; a value
        /// set before binding is stored but has no effect until it is set again.
        /// </summary>
        public int StoreID
        {
            get { return _storeID; }
            set
            {
                _storeID = value;

                SetMarketFilter();
            }
        }

        /// <summary>
        /// There is no null check here, and RecalcPlanPricing reads Cost or AVGCost from this
        /// object for every row.
        /// </summary>
        public MelreVex.Business.Ps_ProductsItem Product
        {
            get { return _product; }
            set { _product = value; }
        }

        /// <summary>
        /// Starts true, so user edits recalculate their row straight away.
        /// </summary>
        private bool _enableCalculator = true;
        /// <summary>
        /// Gate for AfterCellUpdate: while false, edits still refresh the grid and set HasChanged
        /// but skip the per-row recalculation. RecalcPlanPricing(DataRow) turns it off while it
        /// runs and always sets it back to true at the end, whatever it was before.
        /// </summary>
        public bool EnableCalculator
        {
            get { return _enableCalculator; }
            set { _enableCalculator = value; }
        }

        private bool _manualPriceMode = true;
        /// <summary>
        /// Only ApplyGridLayout reads this, to choose which pair of columns is editable; the
        /// pricing formula follows the ActivatedPhone.IsManualPricingActive setting instead.
        /// </summary>
        public bool ManualPricingMode
        {
            get { return _manualPriceMode; }
            set { _manualPriceMode = value; }
        }

        /// <summary>
        /// Lets the host detect unsaved edits; the host has to reset it, because this control only
        /// ever sets it to true.
        /// </summary>
        public bool HasChanged
        {
            get { return _hasChanged; }
            set { _hasChanged = value; }
        }

        #endregion

        #region Events
        #endregion

        #region Public Methods

        /// <summary>
        /// Nulls the carrier first so that LoadFilterComboBoxes takes its emptying branch, then
        /// unbinds the grid. The AllowToSellChanged subscription and HasChanged are left as they
        /// were.
        /// </summary>
        public void Clear()
        {

            _carrier = null;

            LoadFilterComboBoxes(_carrier);

            this.dgServicePlans.DataSource = null;
        }

        /// <summary>
        /// The carrier and combos are set before binding so that InitializeGridLayout can copy the
        /// combo items when the grid lays out the new source.
        /// </summary>
        public void SetServicePlans(DataSet ds, MelreVex.Wireless.Business2.ServicePlanManagements.Carrier carrier, MelreVex.Business.Ps_Stores_Product_ServicePlansItem spItem)
        {
            // Unhooking before replacing stops an earlier item from toggling Enabled, and a
            // repeated call with the same item does not subscribe twice.
            if (_servicePlanItem != null)
                _servicePlanItem.AllowToSellChanged -= new EventHandler(_servicePlanItem_AllowToSellChanged);
            _servicePlanItem = spItem;
            if (_servicePlanItem != null)
                _servicePlanItem.AllowToSellChanged += new EventHandler(_servicePlanItem_AllowToSellChanged);

            _carrier = carrier;

            // The combos are reloaded even when the DataSet has not changed, so passing the same
            // data with a new carrier still refreshes the filter choices.
            LoadFilterComboBoxes(_carrier);

            // This is a reference comparison: if the same DataSet is already bound, rebinding,
            // column extension and recalculation are skipped. A null ds while nothing is bound
            // also returns here.
            if (this.dgServicePlans.DataSource as DataSet == ds)
                return;

            // Only the first table is extended and shown; a null ds skips this step and unbinds
            // the grid below.
            if (ds != null)
            {
                //--- add additional columns
                ExtendDataSource(ds.Tables[0]);
            }

            this.dgServicePlans.DataSource = ds;

            // Rows that already exist get DBNull in the newly added columns, so pricing has to run
            // after the columns exist and before the grid is refreshed.
            RecalcPlanPricing();

            ((CurrencyManager)BindingContext[dgServicePlans.DataSource]).Refresh();
            dgServicePlans.Refresh();
        }

        /// <summary>
        /// Recomputes every row of the first table from its stored sums and does nothing when no
        /// DataSet is bound. Since it is public, a host can run it again after changing Product or
        /// the pricing settings.
        /// </summary>
        public void RecalcPlanPricing()
        {
            if (ServicePlans != null)
            {
                foreach (DataRow row in ServicePlans.Tables[0].Rows)
                {
                    RecalcPlanPricing(row);
                }
            }
        }

        /// <summary>
        /// Rebuilds the four computed cells of one row from MinSum and SuggestSum. totalDiscount is
        /// the equipment rebate (only while it is in its date window) plus the plan commission plus
        /// the option commission, each counted only if its setting is on, minus the product cost.
        /// Manual pricing keeps the prices equal to the sums and adds totalDiscount to the profits;
        /// the other mode keeps the profits equal to the sums and subtracts totalDiscount from the
        /// prices.
        /// </summary>
        private void RecalcPlanPricing(DataRow row)
        {
            //--- avoid flickering, waiting until calc is finished.
            EnableCalculator = false;

            // Example: SuggestSum 100, rebate 20 in range, commission 50, no option commission and
            // Cost 120 give totalDiscount -50, so RetailPrice is 100 and RetailProfit is 50.
            if ((bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("ActivatedPhone.IsManualPricingActive"))
            {
                //--- calculates the profit from the price + commission and equipment rebate - cost
                row["RetailPrice"] = row["SuggestSum"];
                // Profits start from the sums, so a DBNull sum leaves its profit DBNull and the
                // null checks below skip it.
                row["RetailProfit"] = row["SuggestSum"];
                row["MinPrice"] = row["MinSum"];
                row["MinProfit"] = row["MinSum"];

                decimal totalDiscount = 0;

                if ((bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("ActivatedPhone.IsIncludeEquipmentRebate"))
                {
                    // The rebate counts only when today's date, taken at midnight, lies between
                    // RebateStart and RebateEnd, with both ends included.
                    if (WW.Common.Data.CDataSetUtils.ConvertToDateTimeMin(row["RebateStart"]) <= DateTime.Now.Date &&
                        WW.Common.Data.CDataSetUtils.ConvertToDateTimeMax(row["RebateEnd"]) >= DateTime.Now.Date)
                    {
                        totalDiscount += WW.Common.Data.CDataSetUtils.ConvertToDecimal(row["EquipmentRebate"]);
                    }
                }

                if ((bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("ActivatedPhone.IsIncludePlanComission"))
                {
                    totalDiscount += WW.Common.Data.CDataSetUtils.ConvertToDecimal(row["CommissionAmount"]);
                }

                if ((bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("ActivatedPhone.IsIncludePlanOptionComission"))
                {
                    totalDiscount += WW.Common.Data.CDataSetUtils.ConvertToDecimal(row["PlanOptionCommission"]);
                }

                // Cost is subtracted, so totalDiscount goes negative whenever cost is larger than
                // the included rebate and commissions.
                if ((bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("ActivatedPhone.AVGCost"))
                    totalDiscount -= Product.AVGCost;
                else
                    totalDiscount -= Product.Cost;

                // A DBNull profit stays DBNull instead of becoming totalDiscount on its own.
                if (row["RetailProfit"] != DBNull.Value)
                    row["RetailProfit"] = Convert.ToDecimal(row["RetailProfit"]) + totalDiscount;

                if (row["MinProfit"] != DBNull.Value)
                    row["MinProfit"] = Convert.ToDecimal(row["MinProfit"]) + totalDiscount;
            }
            else
            {
                //--- calculates the retail price from the minimum price + commission and equipment rebate
                row["RetailPrice"] = row["SuggestSum"];
                // With the same inputs in this mode, RetailProfit stays 100 and RetailPrice
                // becomes 100 - (-50) = 150; a positive totalDiscount would lower the price
                // instead.
                row["RetailProfit"] = row["SuggestSum"];
                row["MinPrice"] = row["MinSum"];
                row["MinProfit"] = row["MinSum"];

                decimal totalDiscount = 0;
                if ((bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("ActivatedPhone.IsIncludeEquipmentRebate"))
                {
                    if (WW.Common.Data.CDataSetUtils.ConvertToDateTimeMin(row["RebateStart"]) <= DateTime.Now.Date &&
                        WW.Common.Data.CDataSetUtils.ConvertToDateTimeMax(row["RebateEnd"]) >= DateTime.Now.Date)
                    {
                        totalDiscount += WW.Common.Data.CDataSetUtils.ConvertToDecimal(row["EquipmentRebate"]);
                    }
                }

                if ((bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("ActivatedPhone.IsIncludePlanComission"))
                {
                    totalDiscount += WW.Common.Data.CDataSetUtils.ConvertToDecimal(row["CommissionAmount"]);
                }

                if ((bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("ActivatedPhone.IsIncludePlanOptionComission"))
                {
                    totalDiscount += WW.Common.Data.CDataSetUtils.ConvertToDecimal(row["PlanOptionCommission"]);
                }

                if ((bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("ActivatedPhone.AVGCost"))
                    totalDiscount -= Product.AVGCost;
                else
                    totalDiscount -= Product.Cost;

                // Because the discount is subtracted, cost raises the price while rebates and
                // commissions lower it.
                if (row["MinPrice"] != DBNull.Value)
                    row["MinPrice"] = Convert.ToDecimal(row["MinPrice"]) - totalDiscount;

                if (row["RetailPrice"] != DBNull.Value)
                    row["RetailPrice"] = Convert.ToDecimal(row["RetailPrice"]) - totalDiscount;

                // Negative results are clamped to zero unless the setting allows negative prices;
                // for example, SuggestSum 10 with totalDiscount 30 gives -20, which is stored as
                // 0.
                if (!(bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("ActivatedPhone.IsAllowNegativePrices"))
                {
                    if (WW.Common.Data.CDataSetUtils.ConvertToDecimal(row["MinPrice"]) < 0)
                        row["MinPrice"] = 0;
                    if (WW.Common.Data.CDataSetUtils.ConvertToDecimal(row["RetailPrice"]) < 0)
                        row["RetailPrice"] = 0;
                }
            }
            EnableCalculator = true;
        }

        /// <summary>
        /// Adds the four computed decimal columns with localized captions. Only MinProfit is
        /// checked because the four are always added together here, and the check stops repeat
        /// calls on the same table from throwing on duplicate column names.
        /// </summary>
        private void ExtendDataSource(DataTable tbl)
        {
            if (!tbl.Columns.Contains("MinProfit"))
            {
                tbl.Columns.Add("MinProfit", typeof(decimal)).Caption = this.GetLocalizedString("col_MinProfit");
                tbl.Columns.Add("RetailProfit", typeof(decimal)).Caption = this.GetLocalizedString("col_RetailProfit");
                tbl.Columns.Add("MinPrice", typeof(decimal)).Caption = this.GetLocalizedString("col_MinPrice");
                tbl.Columns.Add("RetailPrice", typeof(decimal)).Caption = this.GetLocalizedString("col_RetailPrice");
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// With no store, the market combo stays selectable, its first item is selected and row
        /// filtering on MarketID is allowed. With a store, the combo is disabled and set to the
        /// item whose CarrierMarket identity matches the store's market, and row filtering on that
        /// column is turned off.
        /// </summary>
        private void SetMarketFilter()
        {

            if (ServicePlans == null)
            {
                return;
            }
            else if (StoreID == 0)
            {
                //--- no store selected - to be able to sell we should have a real store filtered
                this.viewFilterMarket.Enabled = true;

                viewFilterMarket.SelectedIndex = 0;

                dgServicePlans.DisplayLayout.Bands[0].Columns["MarketID"].AllowRowFiltering = DefaultableBoolean.True;
            }
            else
            {
                //--- show data for the current store market
                viewFilterMarket.Enabled = false;

                // The store ID is first mapped to the store identity, which the plan manager uses
                // to find this carrier's market for the store.
                int storeIdentity = WirelessClient.ApplicationClient.GetCurrentStoreIdentityByStoreID(StoreID);
                MelreVex.Wireless.Business2.ServicePlanManagements.CarrierMarket storeMarket =
                    MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlanManager.Instance.GetMarketByStore(storeIdentity, CurrentCarrier);
                // Items whose DataValue is not a CarrierMarket are skipped by the null check. If
                // several items match, the last one wins; if none match, the previous selection
                // stays.
                foreach (Infragistics.Win.ValueListItem item in viewFilterMarket.Items)
                {
                    MelreVex.Wireless.Business2.ServicePlanManagements.CarrierMarket market = item.DataValue as MelreVex.Wireless.Business2.ServicePlanManagements.CarrierMarket;
                    if (market != null && market.Identity == storeMarket.Identity)
                    {
                        viewFilterMarket.SelectedItem = item;
                    }
                }

                dgServicePlans.DisplayLayout.Bands[0].Columns["MarketID"].AllowRowFiltering = DefaultableBoolean.False;
            }
        }

        /// <summary>
        /// Fills each combo with the carrier's active entries plus the helper's All element. With a
        /// null carrier all three are emptied and no item is selected, so the Apply*Filter methods
        /// clear their column filter without adding a condition.
        /// </summary>
        private void LoadFilterComboBoxes(MelreVex.Wireless.Business2.ServicePlanManagements.Carrier carrier)
        {
            if (carrier != null)
            {
                ValueListHelper.AdditionalElementType additionalElement = ValueListHelper.AdditionalElementType.All;

                UltraComboBoxHelper.FillCombo(viewFilterContractTerm, carrier.ContractTerms.ActiveContractTerms, additionalElement);
                UltraComboBoxHelper.FillCombo(viewFilterContractType, carrier.ContractTypes.ActiveContractTypes, additionalElement);
                UltraComboBoxHelper.FillCombo(viewFilterMarket, carrier.Markets.ActiveMarkets, additionalElement);
            }
            else
            {
                this.viewFilterContractTerm.Items.Clear();
                this.viewFilterContractType.Items.Clear();
                this.viewFilterMarket.Items.Clear();
            }
        }

        /// <summary>
        /// Rebuilds the term filter: it removes the old condition and, when a specific term is
        /// selected, adds an Equals match on that item's display text. No selection, or the All
        /// element, leaves the column unfiltered.
        /// </summary>
        private void ApplyTermFilter()
        {
            // if we are in init, we dont have any filters
            if (this.dgServicePlans.DisplayLayout.Bands[0].ColumnFilters.Count == 0)
                return;

            this.dgServicePlans.DisplayLayout.Bands[0].ColumnFilters["TermId"].FilterConditions.Clear();
            if (this.viewFilterContractTerm.SelectedItem != null)
                if (!UltraComboBoxHelper.IsAllSelected(this.viewFilterContractTerm))
                    this.dgServicePlans.DisplayLayout.Bands[0].ColumnFilters["TermId"].FilterConditions.Add(Infragistics.Win.UltraWinGrid.FilterComparisionOperator.Equals, this.viewFilterContractTerm.SelectedItem.DisplayText);
        }

		/// <summary>
		/// Same pattern as ApplyTermFilter, applied to the ContractTypeID column.
		/// </summary>
		private void ApplyContractTypeFilter()
		{
            // if we are in init, we dont have any filters
            if (this.dgServicePlans.DisplayLayout.Bands[0].ColumnFilters.Count == 0)
                return;

            this.dgServicePlans.DisplayLayout.Bands[0].ColumnFilters["ContractTypeID"].FilterConditions.Clear();
            if (this.viewFilterContractType.SelectedItem != null)
                if (!UltraComboBoxHelper.IsAllSelected(this.viewFilterContractType))
                    this.dgServicePlans.DisplayLayout.Bands[0].ColumnFilters["ContractTypeID"].FilterConditions.Add(Infragistics.Win.UltraWinGrid.FilterComparisionOperator.Equals, this.viewFilterContractType.SelectedItem.DisplayText);
		}

		/// <summary>
		/// Same pattern as ApplyTermFilter, applied to the market column with the market combo's
		/// selection.
		/// </summary>
		private void ApplyMarketFilter()
		{
            // if we are in init, we dont have any filters
            if (this.dgServicePlans.DisplayLayout.Bands[0].ColumnFilters.Count == 0)
                return;

            this.dgServicePlans.DisplayLayout.Bands[0].ColumnFilters["MarketId"].FilterConditions.Clear();
            if (this.viewFilterMarket.SelectedItem != null)
                if (!UltraComboBoxHelper.IsAllSelected(this.viewFilterMarket))
                    this.dgServicePlans.DisplayLayout.Bands[0].ColumnFilters["MarketId"].FilterConditions.Add(Infragistics.Win.UltraWinGrid.FilterComparisionOperator.Equals, this.viewFilterMarket.SelectedItem.DisplayText);
		}

        /// <summary>
        /// Every mapping passes zero for all state and special-key arguments, so none is limited to
        /// a particular grid state or modifier key. InitializeLayout calls this method, so the six
        /// mappings are added again each time the grid lays out a new data source.
        /// </summary>
        private void SetGridKeyMapping()
        {
            Infragistics.Win.UltraWinGrid.GridKeyActionMapping gridKeyActionEnterPlus =
                new Infragistics.Win.UltraWinGrid.GridKeyActionMapping(
                        System.Windows.Forms.Keys.Enter,
                        Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode,
                        0, 0, 0, 0);
            Infragistics.Win.UltraWinGrid.GridKeyActionMapping gridKeyActionEnterPlus1 =
                new Infragistics.Win.UltraWinGrid.GridKeyActionMapping(
                        System.Windows.Forms.Keys.Enter,
                        Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode,
                        0, 0, 0, 0);
            Infragistics.Win.UltraWinGrid.GridKeyActionMapping gridKeyActionUpPlus =
                new Infragistics.Win.UltraWinGrid.GridKeyActionMapping(
                        System.Windows.Forms.Keys.Up,
                        Infragistics.Win.UltraWinGrid.UltraGridAction.AboveCell,
                        0, 0, 0, 0);
            Infragistics.Win.UltraWinGrid.GridKeyActionMapping gridKeyActionDownPlus1 =
                new Infragistics.Win.UltraWinGrid.GridKeyActionMapping(
                        System.Windows.Forms.Keys.Up,
                        Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode,
                        0, 0, 0, 0);
            Infragistics.Win.UltraWinGrid.GridKeyActionMapping gridKeyActionDownPlus =
                new Infragistics.Win.UltraWinGrid.GridKeyActionMapping(
                        System.Windows.Forms.Keys.Down,
                        Infragistics.Win.UltraWinGrid.UltraGridAction.BelowCell,
                        0, 0, 0, 0);
            Infragistics.Win.UltraWinGrid.GridKeyActionMapping gridKeyActionUpPlus1 =
                new Infragistics.Win.UltraWinGrid.GridKeyActionMapping(
                        System.Windows.Forms.Keys.Down,
                        Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode,
                        0, 0, 0, 0);

            dgServicePlans.KeyActionMappings.Add(gridKeyActionEnterPlus);
            dgServicePlans.KeyActionMappings.Add(gridKeyActionEnterPlus1);
            dgServicePlans.KeyActionMappings.Add(gridKeyActionUpPlus);
            dgServicePlans.KeyActionMappings.Add(gridKeyActionDownPlus);
            dgServicePlans.KeyActionMappings.Add(gridKeyActionDownPlus1);
            dgServicePlans.KeyActionMappings.Add(gridKeyActionUpPlus1);
        }

        /// <summary>
        /// Runs from InitializeLayout when a data source is bound; every column named here must
        /// exist in the table, including the four that ExtendDataSource adds.
        /// </summary>
        private void InitializeGridLayout(Infragistics.Win.UltraWinGrid.UltraGridLayout layout)
		{
            // Keys and raw inputs are hidden: the IDs here, then the sums and commissions that
            // RecalcPlanPricing turns into the visible prices and profits.
            layout.Bands[0].Columns["ID_GUID"].Hidden = true;
            layout.Bands[0].Columns["Carrier_Id"].Hidden = true;
            layout.Bands[0].Columns["ServicePlan_Id"].Hidden = true;
            layout.Bands[0].Columns["ServicePlanGroupId"].Hidden = true;

            layout.Bands[0].Columns["MinSum"].Hidden = true;           
            layout.Bands[0].Columns["SuggestSum"].Hidden = true;
            layout.Bands[0].Columns["CommissionAmount"].Hidden = true;
            layout.Bands[0].Columns["PlanOptionCommission"].Hidden = true;

            // The display format adds a dollar sign, and the mask allows a sign, up to eight
            // integer digits and two decimals. MinProfit is formatted but then hidden, and so is
            // MinPrice.
            layout.Bands[0].Columns["MinProfit"].Format = "$######0.00";
            layout.Bands[0].Columns["MinProfit"].MaskInput = "-nnnnnnnn.nn";
            layout.Bands[0].Columns["MinProfit"].Header.Caption = this.GetLocalizedString("col_MinProfit"); ;
            layout.Bands[0].Columns["MinProfit"].Header.VisiblePosition = 4;
            // Every computed column starts out Disabled; only ApplyGridLayout sets one pair back
            // to editable.
            layout.Bands[0].Columns["MinProfit"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            layout.Bands[0].Columns["MinProfit"].Hidden = true;
            layout.Bands[0].Columns["RetailProfit"].Format = "$######0.00";
            layout.Bands[0].Columns["RetailProfit"].MaskInput = "-nnnnnnnn.nn";
            layout.Bands[0].Columns["RetailProfit"].Header.Caption = this.GetLocalizedString("col_RetailProfit");
            layout.Bands[0].Columns["RetailProfit"].Header.VisiblePosition = 5;
            layout.Bands[0].Columns["RetailProfit"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            layout.Bands[0].Columns["MinPrice"].Format = "$######0.00";
            layout.Bands[0].Columns["MinPrice"].MaskInput = "-nnnnnnnn.nn";
            layout.Bands[0].Columns["MinPrice"].Header.Caption = this.GetLocalizedString("col_MinPrice");
            layout.Bands[0].Columns["MinPrice"].Header.VisiblePosition = 6;
            layout.Bands[0].Columns["MinPrice"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            layout.Bands[0].Columns["MinPrice"].Hidden = true;
            layout.Bands[0].Columns["RetailPrice"].Format = "$######0.00";
            layout.Bands[0].Columns["RetailPrice"].MaskInput = "-nnnnnnnn.nn";
            layout.Bands[0].Columns["RetailPrice"].Header.Caption = this.GetLocalizedString("col_RetailPrice");
            layout.Bands[0].Columns["RetailPrice"].Header.VisiblePosition = 7;
            layout.Bands[0].Columns["RetailPrice"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            layout.Bands[0].Columns["EquipmentRebate"].Format = "$######0.00";
            layout.Bands[0].Columns["EquipmentRebate"].MaskInput = "-nnnnnnnn.nn";
            layout.Bands[0].Columns["EquipmentRebate"].Header.Caption = this.GetLocalizedString("col_EquipmentRebate");
            layout.Bands[0].Columns["EquipmentRebate"].Header.VisiblePosition = 8;
            layout.Bands[0].Columns["EquipmentRebate"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            // Equipment rebate start date
            layout.Bands[0].Columns["RebateStart"].Header.Caption = this.GetLocalizedString("col_RebateStart");
            layout.Bands[0].Columns["RebateStart"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
            layout.Bands[0].Columns["RebateStart"].Header.VisiblePosition = 9;
            layout.Bands[0].Columns["RebateStart"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            // Equipment rebate end date
            layout.Bands[0].Columns["RebateEnd"].Header.Caption = this.GetLocalizedString("col_RebateEnd");
            layout.Bands[0].Columns["RebateEnd"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
            layout.Bands[0].Columns["RebateEnd"].Header.VisiblePosition = 10;
            layout.Bands[0].Columns["RebateEnd"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            
            // Value lists built from the combo items and keyed by Identity let the ID cells show
            // names, so the combos must already be filled, which SetServicePlans ensures.
            layout.Bands[0].Columns["TermID"].ValueList = ValueListHelper.CopyFrom(viewFilterContractTerm.Items, "Identity");
            layout.Bands[0].Columns["TermID"].TabStop = false;
            layout.Bands[0].Columns["TermID"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            layout.Bands[0].Columns["TermID"].AllowRowFiltering = DefaultableBoolean.True;
            layout.Bands[0].Columns["TermID"].Header.Caption = this.GetLocalizedString("col_Term");
            layout.Bands[0].Columns["TermID"].Header.VisiblePosition = 1;

            layout.Bands[0].Columns["ContractTypeID"].ValueList = ValueListHelper.CopyFrom(viewFilterContractType.Items, "Identity");
            layout.Bands[0].Columns["ContractTypeID"].TabStop = false;
            layout.Bands[0].Columns["ContractTypeID"].AllowRowFiltering = DefaultableBoolean.True;
            layout.Bands[0].Columns["ContractTypeID"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            layout.Bands[0].Columns["ContractTypeID"].Header.Caption = this.GetLocalizedString("col_Type");
            layout.Bands[0].Columns["ContractTypeID"].Header.VisiblePosition = 2;

            layout.Bands[0].Columns["MarketID"].ValueList = ValueListHelper.CopyFrom(viewFilterMarket.Items, "Identity");
            layout.Bands[0].Columns["MarketID"].Width = 100;
            layout.Bands[0].Columns["MarketID"].TabStop = false;
            layout.Bands[0].Columns["MarketID"].AllowRowFiltering = DefaultableBoolean.True;
            layout.Bands[0].Columns["MarketID"].Header.Caption = this.GetLocalizedString("col_Market");
            layout.Bands[0].Columns["MarketID"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            layout.Bands[0].Columns["MarketID"].Header.VisiblePosition = 3;

            layout.Bands[0].Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            layout.Bands[0].Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            layout.Bands[0].Override.AllowGroupBy = DefaultableBoolean.False;

            // The shared pricing-grid settings are applied last and can override anything set
            // above.
            InfragisticsControls.ApplyProductPricingGridSettings(this.dgServicePlans);
		}

        /// <summary>
        /// Applies the editability switch to the first band, which is the only band this grid uses.
        /// </summary>
        private void ApplyGridLayout()
        {
            ApplyGridLayout(dgServicePlans.DisplayLayout.Bands[0]);
        }

        /// <summary>
        /// Switches which pair of computed columns the user may edit. In manual pricing mode
        /// MinPrice and RetailPrice are editable and the profit columns are disabled and grey;
        /// otherwise it is the other way round. Returns when no source is bound, because the
        /// columns would not exist yet.
        /// </summary>
        private void ApplyGridLayout(Infragistics.Win.UltraWinGrid.UltraGridBand gridBand)
        {
            if (dgServicePlans.DataSource == null)
                return;

            Infragistics.Win.UltraWinGrid.Activation cellActivePriceOn = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            Infragistics.Win.UltraWinGrid.Activation cellActiveProfitOn = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            // Editable columns keep the grid's default text colour, and locked ones turn grey.
            Color priceOnColor = this.dgServicePlans.DisplayLayout.Appearance.ForeColor;
            Color profitOnColor = Color.Gray;

            if (!ManualPricingMode)
            {
                cellActivePriceOn = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                cellActiveProfitOn = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                priceOnColor = Color.Gray;
                profitOnColor = this.dgServicePlans.DisplayLayout.Appearance.ForeColor;
            }

            gridBand.Columns["MinPrice"].CellActivation = cellActivePriceOn;
            gridBand.Columns["RetailPrice"].CellActivation = cellActivePriceOn;

            gridBand.Columns["MinProfit"].CellActivation = cellActiveProfitOn;
            gridBand.Columns["RetailProfit"].CellActivation = cellActiveProfitOn;

            gridBand.Columns["MinPrice"].CellAppearance.ForeColor = priceOnColor; 
            gridBand.Columns["RetailPrice"].CellAppearance.ForeColor = priceOnColor;

            gridBand.Columns["MinProfit"].CellAppearance.ForeColor = profitOnColor;
            gridBand.Columns["RetailProfit"].CellAppearance.ForeColor = profitOnColor;
        }

        #endregion

        #region Private Methods
        #endregion

        #region Event Handlers

        /// <summary>
        /// Both the key mappings and the column setup act on the band that has just been bound.
        /// </summary>
        private void dgServicePlans_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            SetGridKeyMapping();
            this.InitializeGridLayout(e.Layout);
        }

		/// <summary>
		/// Shared by all three combos: a change in any one of them reapplies all three filters, so
		/// the conditions always match the current selections together. The try/finally around
		/// BeginUpdate and EndUpdate holds painting until all three are set and always resumes it.
		/// </summary>
		private void viewFilterMarket_SelectionChanged(object sender, EventArgs e)
		{
			try
			{
                dgServicePlans.BeginUpdate();

                ApplyTermFilter();
                ApplyContractTypeFilter();
                ApplyMarketFilter();
			}
			finally
			{
                dgServicePlans.EndUpdate();
			}
		}

        /// <summary>
        /// Checks edits to the computed columns and rebate dates before they are stored, and turns
        /// an accepted price or profit edit into a change of the sum it is computed from. When the
        /// calculator is on, AfterCellUpdate then overwrites the cell by recalculating it from that
        /// sum.
        /// </summary>
        private void dgServicePlans_BeforeCellUpdate(object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
        {
            DataRow dr = ((System.Data.DataRowView)e.Cell.Row.ListObject).Row;

            switch ((e.Cell.Column).Key)
            {
                case "MinProfit":
                    // The defaults let missing values through: an empty new value counts as the
                    // decimal minimum and an empty RetailProfit as the maximum. Example: MinSum 80
                    // with totalDiscount -50 gives MinProfit 30; typing 45 gives n = 15 and MinSum
                    // 95, and the recalculation yields 45 again.
                    if (WW.Common.Data.CDataSetUtils.ConvertToDecimal((e.NewValue), WW.Common.Data.CDataSetUtils.DecimalDefaultValue.MinValue) > WW.Common.Data.CDataSetUtils.ConvertToDecimal((e.Cell.Row.Cells["RetailProfit"].Value), WW.Common.Data.CDataSetUtils.DecimalDefaultValue.MaxValue))
                    {
                        e.Cancel = true;
                        MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.MINIMUM_COST_LESS_THAN_RETAIL_PROFIT));
                    }
                    else if (e.NewValue != null && (e.NewValue != DBNull.Value))
                    {
                        decimal n = WW.Common.Data.CDataSetUtils.ConvertToDecimal(e.NewValue) - WW.Common.Data.CDataSetUtils.ConvertToDecimal(dr["MinProfit"]);
                        dr["MinSum"] = WW.Common.Data.CDataSetUtils.ConvertToDecimal(dr["MinSum"]) + n;
                    }
                    else
                    {
                        // Clearing the cell clears the sum, so the recalculated cell also stays
                        // empty.
                        dr["MinSum"] = DBNull.Value;
                    }
                    break;

                // The change is applied to MinSum, so in the non-manual mode MinPrice (MinSum -
                // totalDiscount) moves by the same amount unless it is clamped at zero.
                case "MinPrice":
                    if (WW.Common.Data.CDataSetUtils.ConvertToDecimal((e.NewValue), WW.Common.Data.CDataSetUtils.DecimalDefaultValue.MinValue) > WW.Common.Data.CDataSetUtils.ConvertToDecimal((e.Cell.Row.Cells["RetailPrice"].Value), WW.Common.Data.CDataSetUtils.DecimalDefaultValue.MaxValue))
                    {
                        e.Cancel = true;
                        MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.MINIMUM_COST_LARGER_THAN_RETAILCOST));
                    }
                    else if (e.NewValue != null && (e.NewValue != DBNull.Value))
                    {
                        decimal n = WW.Common.Data.CDataSetUtils.ConvertToDecimal(e.NewValue) - WW.Common.Data.CDataSetUtils.ConvertToDecimal(dr["MinPrice"]);
                        dr["MinSum"] = WW.Common.Data.CDataSetUtils.ConvertToDecimal(dr["MinSum"]) + n;
                    }
                    else
                    {
                        dr["MinSum"] = DBNull.Value;
                    }
                    break;

                case "RetailPrice":
                    // The defaults are reversed here: an empty new value counts as the maximum and
                    // an empty MinPrice as the minimum, so neither one blocks the edit.
                    if (WW.Common.Data.CDataSetUtils.ConvertToDecimal((e.NewValue), WW.Common.Data.CDataSetUtils.DecimalDefaultValue.MaxValue) < WW.Common.Data.CDataSetUtils.ConvertToDecimal((e.Cell.Row.Cells["MinPrice"].Value), WW.Common.Data.CDataSetUtils.DecimalDefaultValue.MinValue))
                    {
                        e.Cancel = true;
                        MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.RETAILCOST_LESS_THAN_MINIMUM_COST),MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.INFORMATION));
                    }
                    else if (e.NewValue != null && (e.NewValue != DBNull.Value))
                    {
                        // Moving SuggestSum by this amount also shifts RetailProfit by the same
                        // amount on the next recalculation.
                        decimal n = WW.Common.Data.CDataSetUtils.ConvertToDecimal(e.NewValue) - WW.Common.Data.CDataSetUtils.ConvertToDecimal(dr["RetailPrice"]);
                        dr["SuggestSum"] = WW.Common.Data.CDataSetUtils.ConvertToDecimal(dr["SuggestSum"]) + n;
                    }
                    else
                    {
                        dr["SuggestSum"] = DBNull.Value;
                    }
                    break;

                case "RetailProfit":
                    // Rejects a retail profit below the row's current minimum profit, with the
                    // same default handling as the RetailPrice case.
                    if (WW.Common.Data.CDataSetUtils.ConvertToDecimal((e.NewValue), WW.Common.Data.CDataSetUtils.DecimalDefaultValue.MaxValue) < WW.Common.Data.CDataSetUtils.ConvertToDecimal((e.Cell.Row.Cells["MinProfit"].Value), WW.Common.Data.CDataSetUtils.DecimalDefaultValue.MinValue))
                    {
                        e.Cancel = true;
                        MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.MINIMUM_PROFIT_LARGER_THAN_RETAIL_PROFIT), MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.INFORMATION));
                    }
                    else if (e.NewValue != null && (e.NewValue != DBNull.Value))
                    {
                        decimal n = WW.Common.Data.CDataSetUtils.ConvertToDecimal(e.NewValue) - WW.Common.Data.CDataSetUtils.ConvertToDecimal(dr["RetailProfit"]);
                        dr["SuggestSum"] = WW.Common.Data.CDataSetUtils.ConvertToDecimal(dr["SuggestSum"]) + n;
                    }
                    else
                    {
                        dr["SuggestSum"] = DBNull.Value;
                    }
                    break;

                // Date edits are only checked for order and do not touch the sums; equal start and
                // end dates are accepted.
                case "RebateStart":
                    {
                        if (WW.Common.Data.CDataSetUtils.ConvertToDateTimeMin(e.NewValue) >
                            WW.Common.Data.CDataSetUtils.ConvertToDateTimeMax(e.Cell.Row.Cells["RebateEnd"].Value))
                        {
                            e.Cancel = true;
                            MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.START_DATE_SHOULD_BE_LESS_THEN_END_DATE));
                        }
                        break;
                    }
                case "RebateEnd":
                    {
                        if (WW.Common.Data.CDataSetUtils.ConvertToDateTimeMax(e.NewValue) <
                            WW.Common.Data.CDataSetUtils.ConvertToDateTimeMin(e.Cell.Row.Cells["RebateStart"].Value))
                        {
                            e.Cancel = true;
                            MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.END_DATE_SHOULD_BE_LOGER_THEN_START_DATE));
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Recomputes only the edited row, so a rebate date edit immediately changes whether the
        /// rebate is counted. The refreshes make the recalculated cells visible, and HasChanged is
        /// set even when the calculator is off.
        /// </summary>
        private void dgServicePlans_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            if (EnableCalculator)
            {
                DataRow row = ((System.Data.DataRowView)e.Cell.Row.ListObject).Row;
                RecalcPlanPricing(row);
            }

            ((CurrencyManager)BindingContext[dgServicePlans.DataSource]).Refresh();
            dgServicePlans.Refresh();

            HasChanged = true;
        }

        /// <summary>
        /// Enables or disables the whole control, grid and filters included, whenever the plan
        /// item's allow-to-sell flag changes; Enabled is not set anywhere else in this control.
        /// </summary>
        private void _servicePlanItem_AllowToSellChanged(object sender, EventArgs e)
        {
            Enabled = _servicePlanItem.IsAllowToSell;
        }

        /// <summary>
        /// Keeps the editor open on input that cannot be parsed so the user can correct it, and
        /// stops the grid from raising its own Error event.
        /// </summary>
        private void dgServicePlans_CellDataError(object sender, Infragistics.Win.UltraWinGrid.CellDataErrorEventArgs e)
        {
            MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.WRONG_INPUT), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption);
            e.StayInEditMode = true;
            e.RaiseErrorEvent = false;
        }
        #endregion

    }
}
