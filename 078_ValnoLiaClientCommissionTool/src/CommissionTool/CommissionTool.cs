/*
 * Runs a Windows Forms MDI child that edits commission and pricing data. The user picks a setup
 * category and a carrier, narrows the search with market, plan, product, contract, location and
 * monthly-fee filters, then edits, clears and saves values in an UltraGrid. The category decides
 * which module object fills the filter controls, searches, saves and sets up the grid band; the
 * form keeps it in _module and replaces it when the category needs a different module type. For
 * the activated-phone category, searching and saving raise the IActivatedPhoneFilter events
 * instead of calling the module, and location store lists are requested through the IStoreFilter
 * event. Pending grid edits go through CheckOnDataChange before searches, category or carrier
 * drop-downs and closing, so the user can save, discard or cancel. Editable columns rest in
 * ActivateOnly state until a digit key, F2 or a double-click switches the column to AllowEdit.
 */
namespace ValnoLia.Client.CommissionTool.CommissionTool
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using MelreVex.Wireless.Client;
	using MelreVex.Wireless.Business2;
	using MelreVex.Wireless.Business2.ServicePlanManagements;
	using ValnoLia.Contract.ActivatedPhone;
	using MelreVex.Wireless.Exceptions;
	using System.Collections.Generic;
	using System.Linq;
	using Infragistics.Win.UltraWinGrid;
	using MelreVex.Wireless.UIP;


	/// <summary>
	/// The explicit IActivatedPhoneFilter and IStoreFilter members are this form's link to their
	/// subscribers. The form raises OnStartSearch, OnModify and OnStartFilterLocation, and it
	/// accepts results through the DataSource and StoresList setters.
	/// </summary>
	public class CommissionTool : WirelessClient.WirelessBaseForm, MelreVex.Wireless.Client.IWirelessForm, IActivatedPhoneFilter, IStoreFilter
	{

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		internal Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
		private System.Windows.Forms.GroupBox groupBox2;
		/// <summary>
		/// Built in the constructor. On Load its Carriers.AllActive list fills the carrier combo,
		/// and each item carries the Carrier object in its Tag.
		/// </summary>
		private MelreVex.Wireless.Business2.ServicePlanManagements.CarrierDictionary _dict;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private ComboGridControl cgcProducts;
		private System.Windows.Forms.Label label28;
		private ComboGridControl cgcMarkets;
		private ComboGridControl cgcPlanGroups;
		private ComboGridControl cgcPlanOptions;
		private ComboGridControl cgcContractType;
		private ComboGridControl cgcContractTerm;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox cmbMoveCursor;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Right;
		/// <summary>
		/// Holds column keys that the module receives in InitialBand. Cells in these columns are
		/// left alone by right-click selection, select-column, the key-triggered edit mode and
		/// Delete clearing.
		/// </summary>
		private System.Collections.ArrayList _columns = new System.Collections.ArrayList();
		private System.Windows.Forms.Button button2;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The move-cursor combo holds these two texts, and ChangeCurrentMapping and
		/// AddNeededMapping compare its selected item against _moveRight. Any selection other than
		/// "Right" is treated as "Down".
		/// </summary>
		private const string _moveRight = "Right";
		private const string _moveDown = "Down";
		/// <summary>
		/// Receives the selected carrier's Name at the end of every Search that gets that far.
		/// </summary>
		internal string Carrier = string.Empty;
		internal string Markets = string.Empty;
		internal string PlanGroups = string.Empty;
		internal string PlanOptions = string.Empty;
		internal string ContractTerms = string.Empty;
		internal string ContractTypes = string.Empty;
		internal string Products = string.Empty;
		internal string Locations = string.Empty;

		/// <summary>
		/// These texts are both the category combo items and the switch labels in
		/// cmbCommissionCategory_ValueChanged, so they must stay identical. Export also builds its
		/// file name from them with spaces removed, so "Equipment Rebate" becomes
		/// "EquipmentRebate".
		/// </summary>
		internal const string _modeServicePlan = "Service Plan";
		internal const string _modePlanOption = "Plan Option";
		internal const string _modeEquipmentRebate = "Equipment Rebate";
		internal const string _modeActivatedPhone = "Pricing on activated phone";
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudFrom;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudTo;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button btnReset;
		internal Infragistics.Win.UltraWinEditors.UltraComboEditor cmbCommissionCategory;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbCarriers;
		private MelreVex.Wireless.UIP.Locations.LocationTreeControl cgcLocations;
		private Infragistics.Win.Misc.UltraLabel lblCount;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private GroupBox groupBox3;
		private ValnoLia.Client.CommissionTool.PhonePricing.ImportExportPricing ctrlPricing;
		/// <summary>
		/// Null until the category combo's first ValueChanged creates a module. Load sets the
		/// category index before the carrier index for this reason, because the carrier handler
		/// calls _module.SetCarrier.
		/// </summary>
		private BaseModuleClass _module;
		internal decimal MonthlyFeeFrom;
		internal decimal MonthlyFeeTo;
		/// <summary>
		/// Numbered 1 to 4 in the same order as the four category texts.
		/// </summary>
		public enum Mode { ServicePlan = 1, PlanOption = 2, EquipmentRebate = 3, ActivatedPhone = 4 }

		private System.Data.DataSet _dataSet;
		private MelreVex.Wireless.Business2.ServicePlanManagements.Carrier _selectedCarrier;

		/// <summary>
		/// Holds the DataSet shown in the grid after a module search or the
		/// IActivatedPhoneFilter.DataSource setter. Save and CheckOnDataChange read its pending
		/// changes, so grids bound any other way are invisible to them.
		/// </summary>
		private System.Data.DataSet SelectedDataSet
		{
			get
			{
				return _dataSet;
			}

			set
			{
				_dataSet = value;
			}
		}

		/// <summary>
		/// Set from the selected carrier item's Tag in cmbCarriers_ValueChanged. Module
		/// constructors, FillControl and InitialBand receive it. It is still null when the first
		/// module is created during Load.
		/// </summary>
		private MelreVex.Wireless.Business2.ServicePlanManagements.Carrier SelectedCarrier
		{
			get
			{
				return _selectedCarrier;
			}

			set
			{
				_selectedCarrier = value;
			}
		}
		/// <summary>
		/// Re-entrancy guard for ultraGrid1_AfterCellUpdate. Writing the derived price or profit
		/// cell raises AfterCellUpdate again, and without the guard the two columns would keep
		/// recomputing each other.
		/// </summary>
		private bool _UpdateCell = false;
		/// <summary>
		/// Assigned in Load. It localizes the fee editors' currency format and is handed to the
		/// module before each non-activated-phone search.
		/// </summary>
		private MelreVex.Wireless.Client.Localization.LocalizationHelper hlpr;

		public CommissionTool()
		{
            // Signature is assigned before isAccessAllowed runs. When the result is not Normal the
            // constructor returns early, so InitializeComponent never runs and no controls or
            // carrier dictionary exist.
            Signature = "M014A003";
            if ( isAccessAllowed() != wscommon.Accessible.Normal )
                return;

			//
			// Required for Windows Form Designer support
			//
			this.MdiParent = WirelessClient.ApplicationClient.Instance;
			InitializeComponent();
			this.Icon = WirelessClient.ApplicationClient.ApplicationMainForm.Icon;

			_dict = new MelreVex.Wireless.Business2.ServicePlanManagements.CarrierDictionary();
			// Sets the columns each picker displays. Only products also show the ID next to the
			// Name.
			this.cgcMarkets.SetColum(new string[] { "Name" });
			this.cgcPlanGroups.SetColum(new string[] { "Name" });
			this.cgcPlanOptions.SetColum(new string[] { "Name" });
			this.cgcProducts.SetColum(new string[] { "ID", "Name" });
			this.cgcContractType.SetColum(new string[] { "Name" });
			this.cgcContractTerm.SetColum(new string[] { "Name" });
		}
		/// <summary>
		/// Keeps MinPrice and MinProfit out of the column chooser. InitializeLayout hides them, and
		/// the chooser is limited to hidden columns, so without this step the user could bring them
		/// back. IndexOf returns -1 when a column is absent, and that case is skipped.
		/// </summary>
		private void RemoveMinPriceAndProfit()
		{
			int index = this.ultraGrid1.DisplayLayout.Bands[0].Columns.IndexOf("MinPrice");
			if (index > -1) this.ultraGrid1.DisplayLayout.Bands[0].Columns[index].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
			index = this.ultraGrid1.DisplayLayout.Bands[0].Columns.IndexOf("MinProfit");
			if (index > -1) this.ultraGrid1.DisplayLayout.Bands[0].Columns[index].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Edit");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Select");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("UnSelect");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Clear");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("View Item");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Select");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Edit");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("UnSelect");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("View Item");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("StoreTransferInvoiceReport");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Receive");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Popup");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Edit");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Select");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("UnSelect");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Clear");
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommissionTool));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label6 = new System.Windows.Forms.Label();
			this.nudTo = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.nudFrom = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.cmbCarriers = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.cmbCommissionCategory = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.button2 = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.btnReset = new System.Windows.Forms.Button();
			this.cgcMarkets = new ComboGridControl();
			this.cgcPlanGroups = new ComboGridControl();
			this.label4 = new System.Windows.Forms.Label();
			this.cgcPlanOptions = new ComboGridControl();
			this.cgcContractType = new ComboGridControl();
			this.cgcContractTerm = new ComboGridControl();
			this.label3 = new System.Windows.Forms.Label();
			this.cgcProducts = new ComboGridControl();
			this.cgcLocations = new MelreVex.Wireless.UIP.Locations.LocationTreeControl();
			this.cmbMoveCursor = new System.Windows.Forms.ComboBox();
			this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.lblCount = new Infragistics.Win.Misc.UltraLabel();
			this._WirelessBaseForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._WirelessBaseForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._WirelessBaseForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._WirelessBaseForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.label28 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.ctrlPricing = new ValnoLia.Client.CommissionTool.PhonePricing.ImportExportPricing();
			((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudTo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudFrom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbCarriers)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbCommissionCategory)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnAccept
			// 
			this.btnAccept.Location = new System.Drawing.Point(747, 163);
			this.btnAccept.Size = new System.Drawing.Size(42, 22);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.nudTo);
			this.groupBox1.Controls.Add(this.nudFrom);
			this.groupBox1.Controls.Add(this.cmbCarriers);
			this.groupBox1.Controls.Add(this.cmbCommissionCategory);
			this.groupBox1.Controls.Add(this.button2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.btnReset);
			this.groupBox1.Controls.Add(this.cgcMarkets);
			this.groupBox1.Controls.Add(this.cgcPlanGroups);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.cgcPlanOptions);
			this.groupBox1.Controls.Add(this.cgcContractType);
			this.groupBox1.Controls.Add(this.cgcContractTerm);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.cgcProducts);
			this.groupBox1.Controls.Add(this.cgcLocations);
			this.groupBox1.Location = new System.Drawing.Point(0, 50);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(968, 158);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Search parameter";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(724, 105);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(56, 13);
			this.label6.TabIndex = 14;
			this.label6.Text = "Locations:";
			this.label6.Visible = false;
			// 
			// nudTo
			// 
			this.nudTo.FormatString = "$########0.00";
			this.nudTo.Location = new System.Drawing.Point(600, 124);
			this.nudTo.MaskInput = "nnnnnnnnn.nn";
			this.nudTo.MaxValue = ((object)(999999999.99));
			this.nudTo.MinValue = 0;
			this.nudTo.Name = "nudTo";
			this.nudTo.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.nudTo.Size = new System.Drawing.Size(104, 21);
			this.nudTo.TabIndex = 10;
			// 
			// nudFrom
			// 
			this.nudFrom.FormatString = "$########0.00";
			this.nudFrom.Location = new System.Drawing.Point(488, 124);
			this.nudFrom.MaskInput = "nnnnnnnnn.nn";
			this.nudFrom.MaxValue = ((object)(999999999.99));
			this.nudFrom.MinValue = 0;
			this.nudFrom.Name = "nudFrom";
			this.nudFrom.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.nudFrom.Size = new System.Drawing.Size(106, 21);
			this.nudFrom.TabIndex = 9;
			// 
			// cmbCarriers
			// 
			this.cmbCarriers.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.cmbCarriers.Location = new System.Drawing.Point(248, 32);
			this.cmbCarriers.Name = "cmbCarriers";
			this.cmbCarriers.Size = new System.Drawing.Size(213, 21);
			this.cmbCarriers.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
			this.cmbCarriers.TabIndex = 1;
			this.cmbCarriers.ValueChanged += new System.EventHandler(this.cmbCarriers_ValueChanged);
			this.cmbCarriers.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.cmbCarriers_BeforeDropDown);
			// 
			// cmbCommissionCategory
			// 
			this.cmbCommissionCategory.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.cmbCommissionCategory.Location = new System.Drawing.Point(12, 32);
			this.cmbCommissionCategory.Name = "cmbCommissionCategory";
			this.cmbCommissionCategory.Size = new System.Drawing.Size(216, 21);
			this.cmbCommissionCategory.TabIndex = 0;
			this.cmbCommissionCategory.ValueChanged += new System.EventHandler(this.cmbCommissionCategory_ValueChanged);
			this.cmbCommissionCategory.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.cmbCommissionCategory_BeforeDropDown);
			// 
			// button2
			// 
			this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.button2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button2.Location = new System.Drawing.Point(839, 29);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(104, 24);
			this.button2.TabIndex = 11;
			this.button2.Text = "Search";
			this.button2.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(248, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(40, 13);
			this.label1.TabIndex = 6;
			this.label1.Text = "Carrier:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(38, 13);
			this.label2.TabIndex = 4;
			this.label2.Text = "Setup:";
			// 
			// btnReset
			// 
			this.btnReset.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnReset.Location = new System.Drawing.Point(727, 29);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new System.Drawing.Size(104, 24);
			this.btnReset.TabIndex = 12;
			this.btnReset.Text = "Reset";
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// cgcMarkets
			// 
			this.cgcMarkets.AllButtonEnable = true;
			this.cgcMarkets.AllButtonVisible = false;
			this.cgcMarkets.Caption = "Market";
			this.cgcMarkets.DataMember = "";
			this.cgcMarkets.DataSource = null;
			this.cgcMarkets.EnabledSelectAllButton = true;
			this.cgcMarkets.Location = new System.Drawing.Point(12, 59);
			this.cgcMarkets.MaxCheckedItems = 0;
			this.cgcMarkets.Name = "cgcMarkets";
			this.cgcMarkets.SelectedRecords = "";
			this.cgcMarkets.ShowToolTip = false;
			this.cgcMarkets.Size = new System.Drawing.Size(216, 40);
			this.cgcMarkets.TabIndex = 2;
			this.cgcMarkets.ItemChecked += new ItemCheckedHandler(this.cgcMarkets_ItemChecked);
			// 
			// cgcPlanGroups
			// 
			this.cgcPlanGroups.AllButtonEnable = true;
			this.cgcPlanGroups.AllButtonVisible = false;
			this.cgcPlanGroups.Caption = "Plan Group";
			this.cgcPlanGroups.DataMember = "";
			this.cgcPlanGroups.DataSource = null;
			this.cgcPlanGroups.EnabledSelectAllButton = true;
			this.cgcPlanGroups.Location = new System.Drawing.Point(248, 59);
			this.cgcPlanGroups.MaxCheckedItems = 0;
			this.cgcPlanGroups.Name = "cgcPlanGroups";
			this.cgcPlanGroups.SelectedRecords = "";
			this.cgcPlanGroups.ShowToolTip = false;
			this.cgcPlanGroups.Size = new System.Drawing.Size(216, 40);
			this.cgcPlanGroups.TabIndex = 3;
			this.cgcPlanGroups.ItemChecked += new ItemCheckedHandler(this.cgcPlanGroups_ItemChecked);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(597, 102);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(84, 13);
			this.label4.TabIndex = 4;
			this.label4.Text = "Monthly Fee To:";
			// 
			// cgcPlanOptions
			// 
			this.cgcPlanOptions.AllButtonEnable = true;
			this.cgcPlanOptions.AllButtonVisible = false;
			this.cgcPlanOptions.Caption = _modeServicePlan;
			this.cgcPlanOptions.DataMember = "";
			this.cgcPlanOptions.DataSource = null;
			this.cgcPlanOptions.EnabledSelectAllButton = true;
			this.cgcPlanOptions.Location = new System.Drawing.Point(488, 59);
			this.cgcPlanOptions.MaxCheckedItems = 0;
			this.cgcPlanOptions.Name = "cgcPlanOptions";
			this.cgcPlanOptions.SelectedRecords = "";
			this.cgcPlanOptions.ShowToolTip = false;
			this.cgcPlanOptions.Size = new System.Drawing.Size(216, 40);
			this.cgcPlanOptions.TabIndex = 4;
			// 
			// cgcContractType
			// 
			this.cgcContractType.AllButtonEnable = true;
			this.cgcContractType.AllButtonVisible = false;
			this.cgcContractType.Caption = "Contract Type";
			this.cgcContractType.DataMember = "";
			this.cgcContractType.DataSource = null;
			this.cgcContractType.EnabledSelectAllButton = true;
			this.cgcContractType.Location = new System.Drawing.Point(248, 105);
			this.cgcContractType.MaxCheckedItems = 0;
			this.cgcContractType.Name = "cgcContractType";
			this.cgcContractType.SelectedRecords = "";
			this.cgcContractType.ShowToolTip = false;
			this.cgcContractType.Size = new System.Drawing.Size(216, 40);
			this.cgcContractType.TabIndex = 6;
			// 
			// cgcContractTerm
			// 
			this.cgcContractTerm.AllButtonEnable = true;
			this.cgcContractTerm.AllButtonVisible = false;
			this.cgcContractTerm.Caption = "Contract Term";
			this.cgcContractTerm.DataMember = "";
			this.cgcContractTerm.DataSource = null;
			this.cgcContractTerm.EnabledSelectAllButton = true;
			this.cgcContractTerm.Location = new System.Drawing.Point(12, 105);
			this.cgcContractTerm.MaxCheckedItems = 0;
			this.cgcContractTerm.Name = "cgcContractTerm";
			this.cgcContractTerm.SelectedRecords = "";
			this.cgcContractTerm.ShowToolTip = false;
			this.cgcContractTerm.Size = new System.Drawing.Size(216, 40);
			this.cgcContractTerm.TabIndex = 7;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(485, 102);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(94, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "Monthly Fee From:";
			// 
			// cgcProducts
			// 
			this.cgcProducts.AllButtonEnable = false;
			this.cgcProducts.AllButtonVisible = false;
			this.cgcProducts.ArrangeWidth = false;
			this.cgcProducts.Caption = "Phone Model";
			this.cgcProducts.DataMember = "";
			this.cgcProducts.DataSource = null;
			this.cgcProducts.EnabledSelectAllButton = false;
			this.cgcProducts.Location = new System.Drawing.Point(727, 59);
			this.cgcProducts.MaxCheckedItems = 0;
			this.cgcProducts.Name = "cgcProducts";
			this.cgcProducts.SelectedRecords = "";
			this.cgcProducts.ShowToolTip = true;
			this.cgcProducts.Size = new System.Drawing.Size(216, 40);
			this.cgcProducts.TabIndex = 5;
			// 
			// cgcLocations
			// 
			this.cgcLocations.Caption = "";
			this.cgcLocations.IsManager = false;
			this.cgcLocations.Location = new System.Drawing.Point(650, 124);
			this.cgcLocations.Name = "cgcLocations";
			this.cgcLocations.SelectedRecords = "";
			this.cgcLocations.Signature = "M014A003";
			this.cgcLocations.Size = new System.Drawing.Size(293, 21);
			this.cgcLocations.Splitter = ",";
			this.cgcLocations.StoreFilter = "";
			this.cgcLocations.TabIndex = 13;
			// 
			// cmbMoveCursor
			// 
			this.cmbMoveCursor.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmbMoveCursor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMoveCursor.Location = new System.Drawing.Point(248, 546);
			this.cmbMoveCursor.Name = "cmbMoveCursor";
			this.cmbMoveCursor.Size = new System.Drawing.Size(121, 21);
			this.cmbMoveCursor.TabIndex = 2;
			this.cmbMoveCursor.TabStop = false;
			this.cmbMoveCursor.SelectedIndexChanged += new System.EventHandler(this.cmbMoveCursor_SelectedIndexChanged);
			// 
			// ultraGrid1
			// 
			this.ultraToolbarsManager1.SetContextMenuUltra(this.ultraGrid1, "Popup");
			appearance1.BackColorDisabled = System.Drawing.Color.FromArgb(((int) (((byte) (240)))), ((int) (((byte) (240)))), ((int) (((byte) (240)))));
			appearance1.BorderColor = System.Drawing.SystemColors.ControlDark;
			appearance1.ForeColorDisabled = System.Drawing.Color.Black;
			this.ultraGrid1.DisplayLayout.Appearance = appearance1;
			this.ultraGrid1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGrid1.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGrid1.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGrid1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGrid1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGrid1.DisplayLayout.Override.FilterRowSpacingAfter = 2;
			this.ultraGrid1.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			this.ultraGrid1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGrid1.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Extended;
			this.ultraGrid1.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Extended;
			this.ultraGrid1.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.Dotted;
			this.ultraGrid1.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
			this.ultraGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGrid1.Location = new System.Drawing.Point(3, 40);
			this.ultraGrid1.Name = "ultraGrid1";
			this.ultraGrid1.Size = new System.Drawing.Size(962, 273);
			this.ultraGrid1.TabIndex = 13;
			this.ultraGrid1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ultraGrid1_KeyUp);
			this.ultraGrid1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ultraGrid1_MouseDown);
			this.ultraGrid1.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGrid1_InitializeLayout);
			this.ultraGrid1.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ultraGrid1_AfterSelectChange);
			this.ultraGrid1.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.ultraGrid1_BeforeColumnChooserDisplayed);
			this.ultraGrid1.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.ultraGrid1_CellDataError);
			this.ultraGrid1.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.ultraGrid1_BeforeCellDeactivate);
			this.ultraGrid1.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid1_AfterCellUpdate);
			this.ultraGrid1.DoubleClick += new System.EventHandler(this.ultraGrid1_DoubleClick_1);
			this.ultraGrid1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraGrid1_KeyDown);
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.lblCount);
			this.groupBox2.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Bottom);
			this.groupBox2.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Left);
			this.groupBox2.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Right);
			this.groupBox2.Controls.Add(this.ultraGrid1);
			this.groupBox2.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Top);
			this.groupBox2.Location = new System.Drawing.Point(0, 214);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(968, 316);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			// 
			// lblCount
			// 
			this.lblCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.BackColor = System.Drawing.SystemColors.ControlLight;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlLightLight;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.ForeColor = System.Drawing.Color.RoyalBlue;
            appearance3.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance3.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.lblCount.Appearance = appearance3;
            this.lblCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCount.Location = new System.Drawing.Point(800, 22);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(158, 20);
            this.lblCount.TabIndex = 15;
            this.lblCount.Text = "Records: 0";
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Bottom
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(3, 313);
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Bottom";
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(962, 0);
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.LockToolbars = true;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolbar1.Text = "UltraToolbar1";
            buttonTool6.InstanceProps.IsFirstInGroup = true;
            buttonTool7.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6,
            buttonTool7});
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            buttonTool8.SharedProps.Caption = "Select All";
            buttonTool9.SharedProps.Caption = "Set Value";
            buttonTool10.SharedProps.Caption = "Unselect All";
            buttonTool11.SharedProps.Caption = "View Item";
            buttonTool11.SharedProps.Enabled = false;
            buttonTool11.SharedProps.Visible = false;
            buttonTool12.SharedProps.Caption = "Invoice";
            buttonTool12.SharedProps.Visible = false;
            buttonTool13.SharedProps.Caption = "Receive";
            buttonTool13.SharedProps.Visible = false;
            buttonTool14.SharedProps.Caption = "Save";
            buttonTool15.SharedProps.Caption = "Export";
            popupMenuTool1.SharedProps.Caption = "Popup";
            buttonTool20.InstanceProps.IsFirstInGroup = true;
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool16,
            buttonTool17,
            buttonTool18,
            buttonTool19,
            buttonTool20});
            buttonTool21.SharedProps.Caption = "Clear";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12,
            buttonTool13,
            buttonTool14,
            buttonTool15,
            popupMenuTool1,
            buttonTool21});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Left
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(3, 40);
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Left";
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 273);
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Right
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(965, 40);
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Right";
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 273);
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Top
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(3, 16);
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Top";
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(962, 24);
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // label28
            // 
            this.label28.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label28.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (192)))), ((int) (((byte) (0)))));
            this.label28.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label28.Location = new System.Drawing.Point(4, 538);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(960, 1);
            this.label28.TabIndex = 22;
            this.label28.Text = "label28";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.Location = new System.Drawing.Point(9, 549);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(238, 16);
            this.label5.TabIndex = 24;
            this.label5.Text = "Move cursor after Enter/Tab:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.ctrlPricing);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(968, 50);
            this.groupBox3.TabIndex = 25;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Import";
            // 
            // ctrlPricing
            // 
            this.ctrlPricing.Dock = DockStyle.Fill;
            this.ctrlPricing.Location = new System.Drawing.Point(3, 16);
            this.ctrlPricing.Name = "panel1";
            this.ctrlPricing.Size = new System.Drawing.Size(962, 31);
            this.ctrlPricing.TabIndex = 0;
            // 
            // CommissionTool
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(968, 583);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmbMoveCursor);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(976, 610);
            this.Name = "CommissionTool";
            this.Text = "Commission/Pricing Matrix Manager";
            this.Load += new System.EventHandler(this.CommissionTool_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.CommissionTool_Closing);
            this.Controls.SetChildIndex(this.cmbMoveCursor, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.label28, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.groupBox3, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCarriers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCommissionCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

		/// <summary>
		/// The order of steps matters. Carriers and cursor options are filled first. Setting the
		/// category index creates the module through ValueChanged before the carrier selection
		/// calls _module.SetCarrier. AddNeededMapping reads the move-cursor selection, so it runs
		/// after that index is set.
		/// </summary>
		private void CommissionTool_Load(object sender, System.EventArgs e)
		{
			SuspendLayout();
			// Only active carriers are offered. Each ComboItem keeps Identity as its ID, Name as
			// its text and the Carrier itself as Tag, which Search and cmbCarriers_ValueChanged
			// depend on.
			cmbCarriers.Items.Clear();
			foreach (Carrier carrier in _dict.Carriers.AllActive)
				cmbCarriers.Items.Add(new ComboItem(carrier.Identity, carrier.Name, carrier));

			cmbMoveCursor.Items.Clear();
			cmbMoveCursor.Items.AddRange(new object[] {
														  _moveRight.ToString(),
														  _moveDown.ToString()});

			cmbCommissionCategory.Items.Clear();
            // Both casts need the configuration to return exactly bool and string; a different
            // type throws here during Load.
            bool isCommissionManagementFromFile = (bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Administration.IsCommissionManagementFromFile");
            string pricingMode = (string)MelreVex.Wireless.Client.Config.GetConfigurationParameter("ActivatedPhone.PricingMode");
            // Three configuration pairs are handled. Not from file with "NEW" offers the three
            // commission categories. From file with "OLD" offers only activated-phone pricing and
            // locks the combo. Not from file with "OLD" offers all four. ToUpper makes "new" and
            // "old" match too. Other pairs add no items.
            if (!isCommissionManagementFromFile && pricingMode.ToUpper() == "NEW")
            {
				cmbCommissionCategory.Items.Add(_modeServicePlan);
				cmbCommissionCategory.Items.Add(_modePlanOption);
				cmbCommissionCategory.Items.Add(_modeEquipmentRebate);
				cmbCommissionCategory.Enabled = true;
			}
			else if (isCommissionManagementFromFile && pricingMode.ToUpper() == "OLD")
			{
				cmbCommissionCategory.Items.Add(_modeActivatedPhone);
				cmbCommissionCategory.Enabled = false;
			}
			else if (!isCommissionManagementFromFile && pricingMode.ToUpper() == "OLD")
			{
				cmbCommissionCategory.Items.Add(_modeServicePlan);
				cmbCommissionCategory.Items.Add(_modePlanOption);
				cmbCommissionCategory.Items.Add(_modeEquipmentRebate);
				cmbCommissionCategory.Items.Add(_modeActivatedPhone);
				cmbCommissionCategory.Enabled = true;
			}
			// Selecting index 0 raises ValueChanged, which builds the first module and initializes
			// the filter controls.
			cmbCommissionCategory.SelectedIndex = 0;
			ResumeLayout();

			// Selecting the first carrier raises cmbCarriers_ValueChanged, which passes the
			// carrier to the module already created above and refreshes the filters.
			if (cmbCarriers.Items.Count > 0)
				cmbCarriers.SelectedIndex = 0;

			if (cmbMoveCursor.Items.Count > 0)
				cmbMoveCursor.SelectedIndex = 0;

			// The Enter mapping is added before ChangeCurrentMapping runs, so it is converted to
			// the selected direction along with the grid's built-in Tab and Return mappings.
			AddNeededMapping();
			ChangeCurrentMapping();
			// Sorting None keeps phone models in the order the module supplies them.
			this.cgcProducts.Control.Sorting = SortOrder.None;

			ValnoLia.Documents.UI.Core.FormBase.SetToolbarStyle(ultraToolbarsManager1);

			ValnoLia.Documents.UI.Core.ImageHelper.ReconcileToolbarImage(this.ultraToolbarsManager1);
			ValnoLia.Documents.UI.Core.ImageHelper.SetToolbarItemImage(ultraToolbarsManager1, "Select", "SelectAll");
			ValnoLia.Documents.UI.Core.ImageHelper.SetToolbarItemImage(ultraToolbarsManager1, "Unselect", "UnselectAll");
			ValnoLia.Documents.UI.Core.ImageHelper.SetToolbarItemImage(ultraToolbarsManager1, "Edit", "SetValue");

			// Adapts the "$" pattern set in InitializeComponent to the current culture's currency
			// format.
			hlpr = base.GetLocalizationHelper();
			nudTo.FormatString = hlpr.LocalizeCurFormat(nudTo.FormatString);
			nudFrom.FormatString = hlpr.LocalizeCurFormat(this.nudFrom.FormatString);

			// Contract types and terms start fully selected, so the first search is not narrowed
			// by them.
			cgcContractType.SelectAll();
			cgcContractTerm.SelectAll();
		}
		/// <summary>
		/// Walks the control tree depth-first and calls Reset on every ComboGridControl it finds,
		/// so pickers nested in group boxes are reached. The plan-option picker is skipped here;
		/// the category handler resets it separately.
		/// </summary>
		private void ClearSelectedRecords(Control control)
		{
			foreach (Control item in control.Controls)
			{
				if (item == this.cgcPlanOptions)
					continue;

				if (item.Controls.Count > 0)
					ClearSelectedRecords(item);

				if (item is ComboGridControl)
					((ComboGridControl)item).Reset();
			}
		}

		/// <summary>
		/// Clears the module's markers, refills the pickers for the current carrier, then lets the
		/// module set its defaults. The fee range is reset to MinValue (0) and to MaxValue / 10,
		/// which is 999999999.99 / 10 = 99999999.999.
		/// </summary>
		private void InitialControls()
		{
			_module.ClearFonars();
			_module.FillControl(SelectedCarrier);
			_module.InitialControls();

			nudFrom.Value = this.nudFrom.MinValue;
			nudTo.Value = System.Convert.ToDecimal(this.nudTo.MaxValue) / (decimal)10;
		}
		private void cmbCarriers_SelectedIndexChanged(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// A Cancel answer to the unsaved-changes prompt stops the search. Yes saves first, and a
		/// failed save also stops it.
		/// </summary>
		private void btnSearch_Click(object sender, EventArgs e)
		{
			if (!CheckOnDataChange())
				return;

			Search();
		}


		/// <summary>
		/// Runs only when a real carrier item is selected. The activated-phone module raises
		/// OnStartSearch with a filter object. The other modules return a DataSet that is bound
		/// directly. Afterwards the first editable cell of the first row is selected and activated.
		/// An early return inside the try skips the NewDiscountMode step at the end.
		/// </summary>
		public void Search()
		{
            try
            {
                Cursor = Cursors.WaitCursor;
                // Returns with a message when From is greater than To. The finally block still
                // restores the cursor.
                if (!CheckOnMonthlyToMoreWhenMonthlyFrom())
                    return;

                if (cmbCarriers.SelectedIndex != -1 && cmbCarriers.SelectedItem.DataValue is ComboItem && ((ComboItem)cmbCarriers.SelectedItem.DataValue).Tag is Carrier)
                {
                    if (_module is ActivatedPhoneModule)
                    {
                        // The module decides whether the other filter values are acceptable; it
                        // shows its own messages.
                        if (_module.CheckOnParamInvalid())
                            return;

                        // Activated-phone searches need at least one location. The error icon
                        // marks the location picker until a later search clears it.
                        if (string.IsNullOrEmpty(cgcLocations.SelectedRecords))
                        {
                            MessageBox.Show(ResManager.GetString(ResourceMessage.YouMustSelectFromListLocations),
                                ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            errorProvider.SetError(cgcLocations, ResManager.GetString(ResourceMessage.YouMustSelectFromListLocations));
                            return;
                        }
                        else
                        {
                            errorProvider.SetError(cgcLocations, "");
                        }

                        ActivatedPhoneFilter filter = new ActivatedPhoneFilter();
                        filter.CarrierID = ((ComboItem)cmbCarriers.SelectedItem.DataValue).ID;
                        filter.ContractTermsID = cgcContractTerm.SelectedRecords;
                        filter.ContractTypesID = cgcContractType.SelectedRecords;
                        filter.MarketsID = cgcMarkets.SelectedRecords;
                        filter.MonthlyFeeFrom = Convert.ToDecimal(nudFrom.Value);
                        filter.MonthlyFeeTo = Convert.ToDecimal(nudTo.Value);
                        filter.PlanGroupsID = cgcPlanGroups.SelectedRecords;
                        filter.ProductsID = cgcProducts.SelectedRecords;
                        filter.ServicePlansID = cgcPlanOptions.SelectedRecords;
                        // Locations are prefixed with ",0,", so a selection of "5,7" is sent as
                        // ",0,5,7". The non-activated path sends the same form.
                        filter.LocationsID = ",0," + cgcLocations.SelectedRecords;

                        // Exceptions from the search handlers are shown here and not rethrown, so
                        // the SQL timeout catch below never sees them for this path.
                        try
						{
	                        _startSearch(filter);
						}
						catch (Exception ex)
						{
							MessageBox.Show(ex.Message, ResManager.DefaultMessageCaption);
						}
                    }
                    else
                    {
                        // Equipment rebate also needs locations. Service plan and plan option
                        // searches can run with none.
                        if (_module is EquipmentRebateModule && string.IsNullOrEmpty(cgcLocations.SelectedRecords))
                        {
                            MessageBox.Show(ResManager.GetString(ResourceMessage.YouMustSelectFromListLocations),
                                ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            errorProvider.SetError(cgcLocations, ResManager.GetString(ResourceMessage.YouMustSelectFromListLocations));
                            return;
                        }
                        else
                        {
                            errorProvider.SetError(cgcLocations, "");
                        }

                        _module.lhelper = hlpr;

                        // The module returns the DataSet, and it is kept in SelectedDataSet so
                        // Save and CheckOnDataChange can find its changes.
                        SelectedDataSet = _module.Search(
                            ((ComboItem)cmbCarriers.SelectedItem.DataValue).ID,
                            cgcMarkets.SelectedRecords,
                            cgcPlanGroups.SelectedRecords,
                            cgcPlanOptions.SelectedRecords,
                            cgcProducts.SelectedRecords,
                            cgcContractType.SelectedRecords,
                            cgcContractTerm.SelectedRecords,
                            ",0," + cgcLocations.SelectedRecords,
                            Convert.ToDecimal(nudFrom.Value),
                            Convert.ToDecimal(nudTo.Value));
                        ultraGrid1.DataSource = SelectedDataSet;
                    }
                }
                // The loop stops at the first visible cell whose column is not NoEdit, so at most
                // one cell is selected. If every cell is hidden or NoEdit, an empty array is added
                // and ActiveCell stays unchanged.
                if (this.ultraGrid1.Rows.Count > 0)
                {
                    ArrayList sels = new ArrayList();
                    this.ultraGrid1.Focus();
					foreach (UltraGridCell item in this.ultraGrid1.Rows[0].Cells)
					{
						if (!item.Column.Hidden && item.Column.CellActivation != Activation.NoEdit)
						{
							sels.Add(item);
							break;
						}
                    }
                    this.ultraGrid1.Selected.Cells.AddRange((UltraGridCell[])sels.ToArray(typeof(UltraGridCell)));
                    if (sels.Count > 0)
                        this.ultraGrid1.ActiveCell = ((UltraGridCell)sels[0]);
                }

                this.Carrier = ((ComboItem)cmbCarriers.SelectedItem.DataValue).Name;
            }
            catch (SQLWirelessException ex)
            {
                // Number -2 is shown as the timeout message; any other SQL error is thrown again
                // after the cursor is restored.
                if (ex.Number == -2)
                    MessageBox.Show(ResManager.GetString(ResourceMessage.SqlTimeoutError), ResManager.GetString(ResourceMessage.MessageCaption));
                else
                    throw ex;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            // Read after the finally block, so it runs only when the try block completes or a
            // timeout was caught.
            if ((bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Sales.NewDiscountMode"))
            {
                RemoveMinPriceAndProfit();
            }
        }
		
		/// <summary>
		/// Compares only when both editors hold doubles, which is their NumericType. If either is
		/// empty the check passes. For example, From 50 and To 20 shows the range message and
		/// returns false.
		/// </summary>
		private bool CheckOnMonthlyToMoreWhenMonthlyFrom()
		{
			if (this.nudFrom.Value is double && this.nudTo.Value is double && (double)this.nudFrom.Value > (double)this.nudTo.Value)
			{
				MessageBox.Show(ResManager.GetString(ResourceMessage.InvalidValueRange), ResManager.GetString(ResourceMessage.MessageCaption));
				return false;
			}
			else
			{
				return true;
			}
		}
		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			ChangeValues();
		}

        /// <summary>
        /// Loads an XML file into a new DataSet and binds it. DTD processing is prohibited and no
        /// resolver is set, so external entities are not fetched. SelectedDataSet is not changed,
        /// so Save and the unsaved-changes prompt ignore these rows.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            if (this.openFileDialog1.ShowDialog(WirelessClient.ApplicationClient.ApplicationMainForm) == DialogResult.OK)
            {
                DataSet ds = new DataSet();
                System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
                settings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(this.openFileDialog1.FileName, settings))
                {
                    ds.ReadXml(reader);
                }

                ultraGrid1.DataSource = ds;
            }
        }

        /// <summary>
        /// Runs each time the grid binds a new source. It turns on the column chooser button and
        /// group-by. Under NewDiscountMode it hides MinPrice and MinProfit, matching keys
        /// case-insensitively. The module then shapes the band, and the record count label is
        /// refreshed.
        /// </summary>
        private void ultraGrid1_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            this.ultraGrid1.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;

            UltraGridBand band = e.Layout.Bands[0];
            band.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.True;
            foreach (object column in band.Columns.All)
            {
                UltraGridColumn col = column as UltraGridColumn;
                // The configuration value is read once per column, not once per layout.
                if ((bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Sales.NewDiscountMode"))
                {
                    if (col != null && (col.Key.Equals("MinPrice", StringComparison.OrdinalIgnoreCase) ||
                        col.Key.Equals("MinProfit", StringComparison.OrdinalIgnoreCase)))
                    {
                        col.Hidden = true;
                    }
                }
            }
            // The module receives _columns here; the same list later decides which columns the
            // form's key, mouse and selection handlers leave alone.
            _module.InitialBand(band, _columns, SelectedCarrier);

            this.lblCount.Text = string.Format(this.GetLocalizedString("lbCount_Records"), ultraGrid1.DataSource == null ? 0 : ultraGrid1.Rows.Count);
        }

        /// <summary>
        /// Returns true when the grid has no rows, after telling the user, so callers stop on true.
        /// </summary>
        private bool CheckOnGridEmpty()
        {
            if (ultraGrid1.Rows.Count == 0)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.ThereAreNoItemsInTheList), ResManager.GetString(ResourceMessage.MessageCaption));
                return true;
            }
            else
            {
                return false;
            }
        }
		/// <summary>
		/// The toolbar and the grid's popup menu share these tool keys, so both end up here. Save
		/// skips the empty-grid check, and Export and Clear only check that a data source exists.
		/// </summary>
		private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
            switch (e.Tool.Key)
            {
                case "Save":
                    Save();

                    break;
                case "Edit":
                    if (CheckOnGridEmpty())
                        return;
                    ChangeValues();

                    break;
                case "Select":
                    if (CheckOnGridEmpty())
                        return;
                    SelectAllCellInCurrentColumn();

                    break;
                case "UnSelect":
                    if (CheckOnGridEmpty())
                        return;
                    UnSelectAllCellInCurrentColumn();

                    break;
                case "View Item":
                    if (CheckOnGridEmpty())
                        return;
                    ViewItem();

                    break;
                case "Export":
                    // The export file name is the category text without spaces, for example
                    // "PlanOption".
                    if (this.ultraGrid1.DataSource == null)
                        return;
                    (new ValnoLia.Documents.UI.Core.GridHelper(ultraGrid1)).Export(this.cmbCommissionCategory.Text.Replace(" ", ""));

                    break;
                case "Clear":
                    // Clear sets every selected cell to DBNull and commits its row at once. Cells
                    // in NoEdit or _columns columns are not filtered out.
                    if (this.ultraGrid1.DataSource != null)
                    {
                        if (this.ultraGrid1.Selected.Cells.Count > 0)
                        {
                            foreach (UltraGridCell item in this.ultraGrid1.Selected.Cells)
                            {
                                item.Value = DBNull.Value;
                                item.Row.Update();
                            }
                        }
                    }

                    break;
            }
		}
		/// <summary>
		/// Works only with exactly one selected cell, and passes that cell's row to the module.
		/// </summary>
		private void ViewItem()
		{
			if (!IsSelectedOneCell())
				return;

			_module.Properties(ultraGrid1.Selected.Cells[0].Row);
		}

		private bool IsSelectedOneCell()
		{
			if (this.ultraGrid1.Selected.Cells.Count == 1)
			{
				return true;
			}

			MessageBox.Show(ResManager.GetString(ResourceMessage.ViewItem), ResManager.GetString(ResourceMessage.MessageCaption), MessageBoxButtons.OK, MessageBoxIcon.Warning);

			return false;
		}
		/// <summary>
		/// The flag tells the module whether the activated-phone grid is being edited.
		/// </summary>
		private void ChangeValues()
		{
			if (!IsSelectedCells())
				return;

			_module.ChangeValues(_module is ActivatedPhoneModule );
		}

		/// <summary>
		/// Turns a row selection into a cell selection. Only cells whose column is ActivateOnly are
		/// kept, which drops NoEdit columns and a column currently set to AllowEdit. Two selected
		/// rows with three ActivateOnly columns give six cells. Returns false with a message when
		/// no cells remain.
		/// </summary>
		private bool IsSelectedCells()
		{
			if (this.ultraGrid1.Selected.Rows.Count > 0)
			{
				this.ultraGrid1.Selected.Cells.Clear();
				foreach (UltraGridRow r in ultraGrid1.Selected.Rows)
				{
					foreach (UltraGridCell cell in r.Cells)					
					{
						if(cell.Column.CellActivation == Activation.ActivateOnly)
							ultraGrid1.Selected.Cells.Add(cell);
					}

				}
				ultraGrid1.Selected.Rows.Clear();
			}
			if (this.ultraGrid1.Selected.Cells.Count > 0)
			{
				return true;
			}

			MessageBox.Show(ResManager.GetString(ResourceMessage.ChangeValues), ResManager.GetString(ResourceMessage.MessageCaption), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			return false;
		}

		private bool IsExistActiveCells()
		{
			if (this.ultraGrid1.ActiveCell != null)
			{
				return true;
			}

			MessageBox.Show(ResManager.GetString(ResourceMessage.SelectCell), ResManager.GetString(ResourceMessage.MessageCaption), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			return false;
		}
        private void button_Save_Click(object sender, EventArgs e)
        {
            Save();
        }

        /// <summary>
        /// UpdateData first commits the cell being edited. Activated-phone saves validate price
        /// pairs, then raise OnModify with only the changed rows. Other modes hand the whole
        /// DataSet to the module. On success the success message shows, even if nothing was sent,
        /// and AcceptChanges clears the pending state so the unsaved prompt stops appearing.
        /// </summary>
        private bool Save()
        {
            ultraGrid1.UpdateData();
            try
            {
                if (_module is ActivatedPhoneModule)
                {
                    if (!ActivatedPhoneValidatePrices())
                    {
                        return false;
                    }

                    if (this.SelectedDataSet != null && SelectedDataSet is ActivatedPhoneResultSchema)
                    {
                        // GetChanges returns null when no rows changed, and that case sends
                        // nothing.
                        ActivatedPhoneResultSchema.ActivatedPhoneResultTableDataTable changedTbl =
                            ((ActivatedPhoneResultSchema.ActivatedPhoneResultTableDataTable)(((ActivatedPhoneResultSchema)SelectedDataSet).ActivatedPhoneResultTable.GetChanges()));

                        if (changedTbl != null && changedTbl.Rows.Count > 0)
                            _modify(changedTbl);
                    }
                }
                else if (this.SelectedDataSet != null)
                {
                    _module.Save(this.SelectedDataSet);
                }

                MessageBox.Show(this, ResManager.GetString(ResourceMessage.SaveChange), ResManager.GetString(ResourceMessage.MessageCaption), MessageBoxButtons.OK, MessageBoxIcon.Information);

                if (SelectedDataSet != null)
                    SelectedDataSet.AcceptChanges();
            }
            catch (MelreVex.Wireless.WirelessException ex)
            {
                MessageBox.Show(this, ResManager.GetString(ResourceMessage.SaveFailure) + Environment.NewLine + ex.Message, ResManager.GetString(ResourceMessage.MessageCaption), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }
        private void ultraGrid1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
                IsCtrlPressed = true;
        }
        /// <summary>
        /// Clears the flag once Control is no longer part of the key state.
        /// </summary>
        private void ultraGrid1_KeyUp(object sender, KeyEventArgs e)
        {
            IsCtrlPressed = e.Control;
        }

        /// <summary>
        /// The cell being left while Ctrl was held. AfterSelectChange adds it back so Ctrl-clicking
        /// keeps earlier cells selected.
        /// </summary>
        private UltraGridCell LastCell = null;
        private bool IsCtrlPressed = false;
        private bool IsColumnSelected(string colName, Infragistics.Win.UltraWinGrid.Selected sel)
        {
            return true;
        }
        /// <summary>
        /// The handler detaches itself while re-adding LastCell, because changing the selection
        /// here would raise this event again. It reattaches afterwards, and LastCell is cleared
        /// either way.
        /// </summary>
        private void ultraGrid1_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            ultraGrid1.AfterSelectChange -= new AfterSelectChangeEventHandler(ultraGrid1_AfterSelectChange);
            if (LastCell != null && this.IsCtrlPressed)
            {
                ultraGrid1.Selected.Cells.AddRange(new UltraGridCell[] { this.LastCell });
            }
            LastCell = null;
            ultraGrid1.AfterSelectChange += new AfterSelectChangeEventHandler(ultraGrid1_AfterSelectChange);
        }
        /// <summary>
        /// Runs before the active cell is left; false keeps the user in the cell. Activated-phone
        /// decimals are checked against their pair: MinProfit 30 against RetailProfit 25 is
        /// rejected, and so is RetailPrice 80 against MinPrice 90. Negative decimals are rejected
        /// in every other mode. Dates must fall between noon on 1 Jan 1753 and the end of 9999. The
        /// rebate date order is checked last.
        /// </summary>
        private bool ValidateActiveCellsValue()
        {
            if (ultraGrid1.ActiveCell == null)
                return true;

            if ((_module is ActivatedPhoneModule) && ultraGrid1.ActiveCell.Value is decimal)
            {
                decimal value = (decimal)ultraGrid1.ActiveCell.Value;
                UltraGridRow row = ultraGrid1.ActiveCell.Row;

                switch (ultraGrid1.ActiveCell.Column.Key)
                {
                    case "MinProfit":
                        // A pair is compared only when the partner cell also holds a decimal, so
                        // an empty partner lets any value through.
                        if (row.Cells["RetailProfit"].Value is decimal && value > (decimal)row.Cells["RetailProfit"].Value)
                        {
                            MessageBox.Show(
                                ValnoLia.Client.CommissionTool.Properties.Resources.ResourceManager.GetString("warn_MinProfitGreate"),
                                ResManager.DefaultMessageCaption);
                            return false;
                        }
                        break;
    					
                    case "MinPrice":
                        if (row.Cells["RetailPrice"].Value is decimal && value > (decimal)row.Cells["RetailPrice"].Value)
                        {
                            MessageBox.Show(
                                ValnoLia.Client.CommissionTool.Properties.Resources.ResourceManager.GetString("warn_MinProfitGreateRetailTime"),
                                ResManager.DefaultMessageCaption);
                            return false;
                        }
                        break;
    					
                    case "RetailProfit":
                        if (row.Cells["MinProfit"].Value is decimal && value < (decimal)row.Cells["MinProfit"].Value)
                        {
                            MessageBox.Show(
                                ValnoLia.Client.CommissionTool.Properties.Resources.ResourceManager.GetString("warn_RetailProfitLessMinProfit"),
                                ResManager.DefaultMessageCaption);
                            return false;
                        }
                        break;
    					
                    case "RetailPrice":
                        if (row.Cells["MinPrice"].Value is decimal && value < (decimal)row.Cells["MinPrice"].Value)
                        {
                            MessageBox.Show(
                                ValnoLia.Client.CommissionTool.Properties.Resources.ResourceManager.GetString("warn_RetailProfitLessMinPrice"),
                                ResManager.DefaultMessageCaption);
                            return false;
                        }
                        break;
                }
            }

            if (ultraGrid1.ActiveCell.Value is decimal)
            {
                if ((decimal)ultraGrid1.ActiveCell.Value < 0 && !(_module is ActivatedPhoneModule))
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.InvalidWholeValue), ResManager.GetString(ResourceMessage.MessageCaption));
                    return false;
                }
            }
            else if (ultraGrid1.ActiveCell.Value is DateTime)
            {
                if ((DateTime)ultraGrid1.ActiveCell.Value < new DateTime(1753, 1, 1, 12, 0, 0) ||
                    (DateTime)ultraGrid1.ActiveCell.Value > new DateTime(9999, 12, 31, 23, 59, 59))
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.InvalidDateValue), ResManager.GetString(ResourceMessage.MessageCaption));
                    return false;
                }
            }

            return ValidateDate(ultraGrid1.ActiveCell);
        }

        /// <summary>
        /// Checks only when both RebateStart and RebateEnd columns exist and both cells hold
        /// values. Start 10 March with end 1 March shows the range message and returns false. Every
        /// other case returns true.
        /// </summary>
        private bool ValidateDate(UltraGridCell cell)
        {
            if (cell == null)
                return true;

            if (ultraGrid1.DisplayLayout.Bands[0].Columns.Exists("RebateStart") && ultraGrid1.DisplayLayout.Bands[0].Columns.Exists("RebateEnd") &&
                cell.Row.Cells["RebateStart"].Value != DBNull.Value && cell.Row.Cells["RebateEnd"].Value != DBNull.Value)
            {
                if (WW.Common.Data.CDataSetUtils.ConvertToDateNow(cell.Row.Cells["RebateStart"].Value) > WW.Common.Data.CDataSetUtils.ConvertToDateNow(cell.Row.Cells["RebateEnd"].Value))
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.InvalidDateRange), ResManager.GetString(ResourceMessage.MessageCaption));
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Cancelling keeps focus on the invalid cell. After a valid edit the column drops from
        /// AllowEdit back to ActivateOnly, so the next cell needs a digit, F2 or a double-click to
        /// edit. This applies to the whole column, not just the cell. With Ctrl held, the cell is
        /// remembered for AfterSelectChange.
        /// </summary>
        private void ultraGrid1_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            if (!ValidateActiveCellsValue())
            {
			    e.Cancel = true;
			    return;
            }
			if (ultraGrid1.ActiveCell != null) if (ultraGrid1.ActiveCell.Column.CellActivation != Activation.NoEdit)
					ultraGrid1.ActiveCell.Column.CellActivation = Activation.ActivateOnly;
            if (this.IsCtrlPressed)
            {
                this.LastCell = ultraGrid1.ActiveCell;
            }
        }

        /// <summary>
        /// On right-click, hit-tests the point to find the cell under the pointer. That cell is
        /// added to the selection and made active, unless the click is outside a cell or on a
        /// _columns column. The grid's popup menu then acts on that cell.
        /// </summary>
        private void ultraGrid1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;

            if (ultraGrid1.Rows.Count==0)
            {
                return;
            }
            
			System.Type nodeType = null;
			Infragistics.Win.UIElement rowElem = null;
			UltraGridCell cell = null;
			rowElem = this.ultraGrid1.DisplayLayout.UIElement.ElementFromPoint(new System.Drawing.Point(e.X, e.Y));
			nodeType = typeof(UltraGridCell);
			cell = (UltraGridCell)rowElem.GetContext(nodeType);
			if (cell == null)
				return;
			if (this._columns.Contains(cell.Column.Key))
				return;

            ultraGrid1.Selected.Cells.AddRange(new UltraGridCell[] { cell });
            ultraGrid1.ActiveCell = cell;
            System.Windows.Forms.Application.DoEvents();
        }
        
        private void menuItem2_Click(object sender, EventArgs e)
        {
            SelectAllCellInCurrentColumn();
        }
        /// <summary>
        /// Needs an active cell outside _columns. It adds that column's cell from every row in
        /// Rows.All to the existing selection, so cells already selected elsewhere stay selected.
        /// </summary>
        private void SelectAllCellInCurrentColumn()
        {
            if (!IsExistActiveCells())
                return;

            if (this._columns.Contains(ultraGrid1.ActiveCell.Column.Key))
                return;

            ArrayList selected = new ArrayList();
            if (ultraGrid1.ActiveCell != null)
            {
                foreach (UltraGridRow row in this.ultraGrid1.Rows.All)
                {
                    selected.Add(row.Cells[ultraGrid1.ActiveCell.Column.Key]);
                }

                ultraGrid1.Selected.Cells.AddRange((UltraGridCell[])selected.ToArray(typeof(UltraGridCell)));
            }
        }

        private void menuItem3_Click(object sender, EventArgs e)
        {
            UnSelectAllCellInCurrentColumn();
        }
        /// <summary>
        /// IsSelectedCells must find a selection first. Then every selected cell is cleared, not
        /// only those in the active column.
        /// </summary>
        private void UnSelectAllCellInCurrentColumn()
        {
            if (!IsSelectedCells())
                return;

            if (this._columns.Contains(ultraGrid1.ActiveCell.Column.Key))
                return;

            ultraGrid1.Selected.Cells.Clear();
        }

        private void cmbMoveCursor_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeCurrentMapping();
        }
        /// <summary>
        /// Only Tab and Return mappings change. "Right" turns BelowCell into NextCellByTab and
        /// BelowRow into NextRowByTab, and "Down" does the reverse. Keys.Enter and Keys.Return are
        /// the same value, so the mapping from AddNeededMapping is included. Mappings with other
        /// actions stay as they are.
        /// </summary>
        private void ChangeCurrentMapping()
        {
            for (int i = 0; i < ultraGrid1.KeyActionMappings.Count; i++)
            {
                if (ultraGrid1.KeyActionMappings[i].KeyCode == Keys.Tab || ultraGrid1.KeyActionMappings[i].KeyCode == Keys.Return)
                {
                    if (cmbMoveCursor.SelectedItem.ToString() == _moveRight.ToString())
                    {
                        switch (ultraGrid1.KeyActionMappings[i].ActionCode)
                        {
                            case UltraGridAction.BelowCell:
                                ultraGrid1.KeyActionMappings[i].ActionCode = UltraGridAction.NextCellByTab;
                                break;
                            case UltraGridAction.BelowRow:
                                ultraGrid1.KeyActionMappings[i].ActionCode = UltraGridAction.NextRowByTab;
                                break;
                        }
                    }
                    else // down
                    {
                        switch (ultraGrid1.KeyActionMappings[i].ActionCode)
                        {
                            case UltraGridAction.NextCellByTab:
                                ultraGrid1.KeyActionMappings[i].ActionCode = UltraGridAction.BelowCell;
                                break;
                            case UltraGridAction.NextRowByTab:
                                ultraGrid1.KeyActionMappings[i].ActionCode = UltraGridAction.BelowRow;
                                break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds one Enter mapping whose action matches the current direction. Later direction
        /// changes convert it in ChangeCurrentMapping, so it is added only once, from Load.
        /// </summary>
        private void AddNeededMapping()
        {
            if (cmbMoveCursor.SelectedItem.ToString() == _moveRight.ToString())
                ultraGrid1.KeyActionMappings.Add(new Infragistics.Win.UltraWinGrid.GridKeyActionMapping(Keys.Enter, UltraGridAction.NextRowByTab, Infragistics.Win.UltraWinGrid.UltraGridState.Default, Infragistics.Win.UltraWinGrid.UltraGridState.Filter, Infragistics.Win.SpecialKeys.All, Infragistics.Win.SpecialKeys.None));
            else
                ultraGrid1.KeyActionMappings.Add(new Infragistics.Win.UltraWinGrid.GridKeyActionMapping(Keys.Enter, UltraGridAction.BelowRow, Infragistics.Win.UltraWinGrid.UltraGridState.Default, Infragistics.Win.UltraWinGrid.UltraGridState.Filter, Infragistics.Win.SpecialKeys.All, Infragistics.Win.SpecialKeys.None));
        }
		/// <summary>
		/// Applies to a focused grid with an active cell outside _columns and not yet in edit mode.
		/// A digit or F2 switches the column to AllowEdit and enters edit mode. F2 is consumed, but
		/// a digit continues to the base handler so it reaches the editor. Delete sets selected
		/// decimal cells to 0 and date cells to DBNull. Enter inside the search group box runs
		/// Search.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {            
			if (ultraGrid1.Focused && ultraGrid1.ActiveCell != null && !_columns.Contains(ultraGrid1.ActiveCell.Column.Key))
			{
				if (AllowKey(msg.WParam.ToInt32()) && (ultraGrid1.CurrentState & Infragistics.Win.UltraWinGrid.UltraGridState.EditMode) == 0)
				{
					ultraGrid1.ActiveCell.Column.CellActivation = Activation.AllowEdit;
					ultraGrid1.PerformAction(UltraGridAction.EnterEditMode);
					ultraGrid1.ActiveCell.Selected = false;
					if (keyData == Keys.F2)
						return true;
				}
			}
		
            // Only decimal and DateTime cells are cleared; cells of other types, and cells in
            // _columns columns, keep their values.
            if (ultraGrid1.Focused && ultraGrid1.ActiveCell != null && keyData == Keys.Delete && (ultraGrid1.CurrentState & Infragistics.Win.UltraWinGrid.UltraGridState.EditMode) == 0)
            {
                foreach (UltraGridCell cell in ultraGrid1.Selected.Cells)
                {
                    if (!_columns.Contains(cell.Column.Key))
                    {
                        if (cell.Value is decimal)
                        {
                            cell.Value = new decimal(0);
                        }
                        else if (cell.Value is DateTime)
                        {
                            cell.Value = DBNull.Value;
                        }
                    }
                }
            }
			else		//add hot key search
			{
				if (FocusedControl(this.groupBox1))
				{
					if (keyData == Keys.Return)
					{
						// Enter is consumed even when the unsaved-changes prompt is cancelled, so
						// it does nothing else there.
						if (CheckOnDataChange())
							this.Search();
						return true;
					}
				}
			}
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Depth-first; true if the control itself or any nested child has focus, so Enter works
        /// from any filter picker inside the group box.
        /// </summary>
        private bool FocusedControl(Control ctrl)
        {
            if (!ctrl.Focused)
            {
                foreach (Control item in ctrl.Controls)
                {
                    if (FocusedControl(item))
                        return true;
                }

                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// The values match System.Windows.Forms.Keys codes: 48–57 are D0–D9, 96–105 are
        /// NumPad0–NumPad9, 110 is Decimal, 190 is OemPeriod and 113 is F2. So 53 (D5) passes and
        /// 65 (A) does not.
        /// </summary>
        private bool AllowKey(int code)
        {
            if (code > 47 && code < 58 || code > 95 && code < 106 || code == 110 || code == 190 || code == 113)
                return true;
            else
                return false;
        }
        private void button_SaveClose_Click(object sender, EventArgs e)
        {
            if (Save())
                Close();
        }
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Returns true when there is nothing to lose. Only Tables[0] is checked for changes. Yes
        /// returns the Save result. No calls AcceptChanges, so the edited values stay but are no
        /// longer pending. Cancel returns false, and callers then abort.
        /// </summary>
        private bool CheckOnDataChange()
        {
            if (SelectedDataSet != null && SelectedDataSet.Tables.Count != 0)
            {
                ultraGrid1.UpdateData();
                if (SelectedDataSet.Tables[0].GetChanges() != null)
                {
                    DialogResult result = MessageBox.Show(ResManager.GetString(ResourceMessage.SaveChangesQuestion), ResManager.GetString(ResourceMessage.MessageCaption), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        return Save();
                    }
                    else if (result == DialogResult.No)
                    {
                        SelectedDataSet.AcceptChanges();
                        return true;
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// The module reacts first, then the location store filter is recomputed for the chosen
        /// markets, plan options and carrier, but only once a carrier value exists.
        /// </summary>
        private void cgcMarkets_ItemChecked(object sender, EventArgs e)
        {
            string[] markets = cgcMarkets.SelectedRecords.Split(',');
            _module.cgcMarkets_ItemChecked(sender, e);
            if (cmbCarriers.Value != null)
            {
                RecalculateStores(cgcMarkets.SelectedRecords, cgcPlanOptions.SelectedRecords, ((ComboItem)(this.cmbCarriers.Value)).ID);
            }
        }
        private void cgcPlanGroups_ItemChecked(object sender, EventArgs e)
        {
            _module.cgcPlanGroups_ItemChecked(sender, e);
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            cmbMoveCursor.Enabled = ((CheckBox)sender).Checked;
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            InitialControls();
        }

        private void menuItem5_Click(object sender, EventArgs e)
        {
            ViewItem();
        }

        private void ultraGrid1_DoubleClick(object sender, EventArgs e)
        {
            ViewItem();
        }

        private void ultraComboEditor1_BeforeEditorButtonDropDown(object sender, Infragistics.Win.UltraWinEditors.BeforeEditorButtonDropDownEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Resets the pickers and creates a new module only when its type differs from the current
        /// one, then unbinds the grid. Unknown category text throws. InitialControls always runs,
        /// so even reselecting the same category refills the filters.
        /// </summary>
        private void cmbCommissionCategory_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The result is not used to stop the switch. The BeforeDropDown handler is where a
                // Cancel answer blocks the change.
                CheckOnDataChange();

                //set wait cursor
                Cursor = Cursors.WaitCursor;

                ClearSelectedRecords(this);

                cgcPlanOptions.Reset();
                errorProvider.SetError(cgcLocations, "");

                switch (cmbCommissionCategory.Value.ToString())
                {
                    case _modeServicePlan: //"Service Plan":
                        if (!(_module is ServicePlanModule))
                        {
                            // Every module gets the form, the grid, the current carrier and the
                            // same filter controls plus label6. On the first call from Load the
                            // carrier is still null, and cmbCarriers_ValueChanged supplies it
                            // right after.
                            _module = new ServicePlanModule(this, ultraGrid1,
                                SelectedCarrier, cgcMarkets, cgcPlanGroups, cgcPlanOptions, cgcProducts, cgcContractType, cgcContractTerm, cgcLocations, this.label6);
                            ultraGrid1.DataSource = null;
                            lblCount.Text = string.Format(this.GetLocalizedString("lbCount_Records"),
                                ultraGrid1.DataSource == null ? 0 : ultraGrid1.Rows.Count);
                        }
                        break;
                    case _modePlanOption: //"Plan Option":
                        if (!(_module is PlanOptionsModule))
                        {
                            _module = new PlanOptionsModule(this, ultraGrid1,
                                SelectedCarrier, cgcMarkets, cgcPlanGroups, cgcPlanOptions, cgcProducts, cgcContractType, cgcContractTerm, cgcLocations, this.label6);
                            ultraGrid1.DataSource = null;
                            lblCount.Text = string.Format(this.GetLocalizedString("lbCount_Records"),
                                ultraGrid1.DataSource == null ? 0 : ultraGrid1.Rows.Count);
                        }
                        break;
                    case _modeEquipmentRebate: //"Equipment Rebate":
                        if (!(_module is EquipmentRebateModule))
                        {
                            _module = new EquipmentRebateModule(this, ultraGrid1,
                                SelectedCarrier, cgcMarkets, cgcPlanGroups, cgcPlanOptions, cgcProducts, cgcContractType, cgcContractTerm, cgcLocations, this.label6);
                            ultraGrid1.DataSource = null;
                            lblCount.Text = string.Format(this.GetLocalizedString("lbCount_Records"),
                                ultraGrid1.DataSource == null ? 0 : ultraGrid1.Rows.Count);
                        }
                        break;
                    case _modeActivatedPhone:
                        if (!(_module is ActivatedPhoneModule))
                        {
                            _module = new ActivatedPhoneModule(this, ultraGrid1, SelectedCarrier,
                                cgcMarkets, cgcPlanGroups, cgcPlanOptions, cgcProducts, cgcContractType, cgcContractTerm, cgcLocations, this.label6);
                            ultraGrid1.DataSource = null;
                            lblCount.Text = string.Format(this.GetLocalizedString("lbCount_Records"),
                                ultraGrid1.DataSource == null ? 0 : ultraGrid1.Rows.Count);
                        }

                        break;
                    default:
                        throw new InvalidOperationException();
                }

				// Reset here; InitializeLayout sets the column chooser button again when a new
				// source is bound.
				this.ultraGrid1.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.Default;

                InitialControls();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Unbinds the grid and resets the pickers before the new carrier reaches the module.
        /// InitialControls then refills them for that carrier, and the store filter is refreshed.
        /// Any exception, including one from a missing module, is shown as a message.
        /// </summary>
        private void cmbCarriers_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                //set wait cursor
                Cursor = Cursors.WaitCursor;
                ultraGrid1.DataSource = null;
                lblCount.Text = string.Format(this.GetLocalizedString("lbCount_Records"),
                    ultraGrid1.DataSource == null ? 0 : ultraGrid1.Rows.Count);
				this.ultraGrid1.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.Default;
                ClearSelectedRecords(this);
                if (cmbCarriers.SelectedIndex != -1 && cmbCarriers.SelectedItem.DataValue is ComboItem && ((ComboItem)cmbCarriers.SelectedItem.DataValue).Tag is Carrier)
                {
                    //get new values for combos and update member - SelectedCarrier
                    SelectedCarrier = (Carrier)((ComboItem)cmbCarriers.SelectedItem.DataValue).Tag;
                    _module.SetCarrier(SelectedCarrier);
                    InitialControls();
                }

                RecalculateStores(cgcMarkets.SelectedRecords, cgcPlanOptions.SelectedRecords, ((ComboItem)(this.cmbCarriers.Value)).ID);

                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ResManager.DefaultMessageCaption);
                return;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Cancelling the unsaved-changes prompt keeps the list closed, so the category cannot
        /// change with edits pending.
        /// </summary>
        private void cmbCommissionCategory_BeforeDropDown(object sender, CancelEventArgs e)
        {
            if (!CheckOnDataChange())
                e.Cancel = true;
        }

        private void cmbCarriers_BeforeDropDown(object sender, CancelEventArgs e)
        {
            if (!CheckOnDataChange())
                e.Cancel = true;
        }

        /// <summary>
        /// The close is cancelled when the user cancels the unsaved-changes prompt or the save
        /// fails.
        /// </summary>
        private void CommissionTool_Closing(object sender, CancelEventArgs e)
        {
		    e.Cancel = !TryCloseForm();
        }

        /// <summary>
        /// Shows its own message, keeps the editor open so the value can be corrected, and stops
        /// the grid from raising its own error.
        /// </summary>
        private void ultraGrid1_CellDataError(object sender, Infragistics.Win.UltraWinGrid.CellDataErrorEventArgs e)
        {
            MessageBox.Show(ResManager.GetString(ResourceMessage.CellDataError), ResManager.GetString(ResourceMessage.MessageCaption));
            e.StayInEditMode = true;
            e.RaiseErrorEvent = false;
        }

        /// <summary>
        /// Unlike ProcessCmdKey, this does not check _columns, so a double-click opens any column
        /// with an active cell for editing.
        /// </summary>
        private void ultraGrid1_DoubleClick_1(object sender, EventArgs e)
        {
            if (ultraGrid1.ActiveCell != null)
            {                
				ultraGrid1.ActiveCell.Column.CellActivation = Activation.AllowEdit;
                ultraGrid1.PerformAction(UltraGridAction.EnterEditMode);
                ultraGrid1.ActiveCell.Selected = false;
        	}
		}
		
        #region IWirelessForm Members 

		/// <summary>
		/// forceClose skips the unsaved-changes prompt. Otherwise the form closes only when
		/// TryCloseForm allows it.
		/// </summary>
		public bool CloseForm(bool forceClose)
		{
			if (forceClose)
			{
				LowClose();
				return true;
			}

			bool ret = this.TryCloseForm();

			if (ret)
				LowClose();

			return ret;
		}

		/// <summary>
		/// Detaches the Closing handler first so Close does not prompt a second time. The form is
		/// also removed from its MDI parent.
		/// </summary>
		private void LowClose()
		{
			this.Closing -= new CancelEventHandler(this.CommissionTool_Closing);
			this.MdiParent = null;
			Close();
		}

        public bool TryCloseForm()
        {
			if (!CheckOnDataChange())
				return false;

			return true;
        }

		#endregion

		#region IActivatedPhoneFilter members
    	/// <summary>
    	/// Binds the results and keeps them in _dataSet, so Save can take changed rows from
    	/// ActivatedPhoneResultTable and the unsaved prompt can see edits.
    	/// </summary>
    	ActivatedPhoneResultSchema IActivatedPhoneFilter.DataSource
        {
            set
            {                
    			this.ultraGrid1.DataSource = value;
				this._dataSet = value;
            }
        }

        /// <summary>
        /// The explicit event stores its handlers in _modify. Save invokes it with the changed rows
        /// only.
        /// </summary>
        event Modify IActivatedPhoneFilter.OnModify
        {
            add
            {
                _modify = (Modify)Delegate.Combine(_modify, value);
            }
            remove
            {
                _modify = (Modify)Delegate.Remove(_modify, value);
            }
        }
        private Modify _modify;

        event StartSearch IActivatedPhoneFilter.OnStartSearch
        {
            add
            {
                _startSearch = (StartSearch)Delegate.Combine(_startSearch, value);
            }
            remove
            {
                _startSearch = (StartSearch)Delegate.Remove(_startSearch, value);
            }
        }

        // persistence member
        private StartSearch _startSearch;

        #endregion

        #region auto calculate cells value
		/// <summary>
		/// Runs only for the activated-phone module and only for data rows. Editing a price or
		/// profit cell recomputes its partner cell through the included commissions and Cost. The
		/// _UpdateCell guard stops the partner's own update from recomputing back. Clearing one
		/// cell clears its partner.
		/// </summary>
		private void ultraGrid1_AfterCellUpdate(object sender, CellEventArgs e)
		{
			if(e.Cell.Row.IsFilterRow)
				return;

            if (_module == null || !(this._module is ActivatedPhoneModule)) return;
			
            if (_UpdateCell) return;

            _UpdateCell = true;

            UltraGridRow rw = e.Cell.Row;
            decimal newVal;

            switch (e.Cell.Column.Key)
            {
                case "RetailPrice":
                    if (e.Cell.Value == DBNull.Value)
                    {
                        rw.Cells["RetailProfit"].Value = DBNull.Value;
                        rw.Update();
                    }
                    else
                    {
                        // Profit = price + included commissions and rebate − Cost. Price 100, plan
                        // commission 50 included, option commission 10 excluded by configuration,
                        // rebate 20 included and Cost 150 give profit 100 + 50 + 20 − 150 = 20.
                        newVal = (decimal)rw.Cells["RetailPrice"].Value +
                            ((bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("ActivatedPhone.IsIncludePlanComission") &&
                            rw.Cells["PlanComission"].Value != DBNull.Value
                                ? (decimal)rw.Cells["PlanComission"].Value : decimal.Zero) +

                                ((bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("ActivatedPhone.IsIncludePlanOptionComission") &&
                                rw.Cells["PlanOptionComission"].Value != DBNull.Value
                                    ? (decimal)rw.Cells["PlanOptionComission"].Value : decimal.Zero) +

                                ((bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("ActivatedPhone.IsIncludeEquipmentRebate") &&
                                rw.Cells["EquipmentRebate"].Value != DBNull.Value
                                    ? (decimal)rw.Cells["EquipmentRebate"].Value : decimal.Zero) -
                            GetCellValue(rw.Cells["Cost"].Value);

                        rw.Cells["RetailProfit"].Value = newVal;
                        rw.Update();
                    }
                    break;

                case "MinPrice":
                    if (e.Cell.Value == DBNull.Value)
                    {
                        rw.Cells["MinProfit"].Value = DBNull.Value;
                        rw.Update();
                    }
                    else
                    {
                        newVal = GetCellValue(rw.Cells["MinPrice"].Value) +
                            ((bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("ActivatedPhone.IsIncludePlanComission") &&
                            rw.Cells["PlanComission"].Value != DBNull.Value
                                ? (decimal)rw.Cells["PlanComission"].Value : decimal.Zero) +

                                ((bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("ActivatedPhone.IsIncludePlanOptionComission") &&
                                rw.Cells["PlanOptionComission"].Value != DBNull.Value
                                    ? (decimal)rw.Cells["PlanOptionComission"].Value : decimal.Zero) +

                                ((bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("ActivatedPhone.IsIncludeEquipmentRebate") &&
                                rw.Cells["EquipmentRebate"].Value != DBNull.Value
                                    ? (decimal)rw.Cells["EquipmentRebate"].Value : decimal.Zero) -
                            GetCellValue(rw.Cells["Cost"].Value);

                        rw.Cells["MinProfit"].Value = newVal;
                        rw.Update();
                    }
                    break;

                case "RetailProfit":
                    if (e.Cell.Value == DBNull.Value)
                    {
                        rw.Cells["RetailPrice"].Value = DBNull.Value;
                        rw.Update();
                    }
                    else
                    {
                        // The inverse formula: price = profit − included commissions and rebate +
                        // Cost. With the same row, profit 20 gives 20 − 50 − 20 + 150 = 100.
                        // Profit −200 gives −120, which becomes 0 unless negative prices are
                        // allowed.
                        newVal = GetCellValue(rw.Cells["RetailProfit"].Value) -
                                ((bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("ActivatedPhone.IsIncludePlanComission") &&
                                rw.Cells["PlanComission"].Value != DBNull.Value
                                    ? (decimal)rw.Cells["PlanComission"].Value : decimal.Zero) -

                                ((bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("ActivatedPhone.IsIncludePlanOptionComission") &&
                                rw.Cells["PlanOptionComission"].Value != DBNull.Value
                                    ? (decimal)rw.Cells["PlanOptionComission"].Value : decimal.Zero) -

                                ((bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("ActivatedPhone.IsIncludeEquipmentRebate") &&
                                rw.Cells["EquipmentRebate"].Value != DBNull.Value
                                    ? (decimal)rw.Cells["EquipmentRebate"].Value : decimal.Zero) +
                            GetCellValue(rw.Cells["Cost"].Value);

                        if (!(bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("ActivatedPhone.IsAllowNegativePrices") &&
                            newVal < decimal.Zero)
                        {
                            newVal = decimal.Zero;
                        }

                        rw.Cells["RetailPrice"].Value = newVal;
                        rw.Update();
                    }
                    break;

                case "MinProfit":
                    if (e.Cell.Value == DBNull.Value)
                    {
                        rw.Cells["MinPrice"].Value = DBNull.Value;
                        rw.Update();
                    }
                    else
                    {
                        // Same inverse as RetailProfit, applied to MinProfit to set MinPrice, with
                        // the same zero floor.
                        newVal = GetCellValue(rw.Cells["MinProfit"].Value) -
                            ((bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("ActivatedPhone.IsIncludePlanComission") &&
                                rw.Cells["PlanComission"].Value != DBNull.Value
                                    ? (decimal)rw.Cells["PlanComission"].Value : decimal.Zero) -

                                ((bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("ActivatedPhone.IsIncludePlanOptionComission") &&
                                rw.Cells["PlanOptionComission"].Value != DBNull.Value
                                    ? (decimal)rw.Cells["PlanOptionComission"].Value : decimal.Zero) -

                                ((bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("ActivatedPhone.IsIncludeEquipmentRebate") &&
                                rw.Cells["EquipmentRebate"].Value != DBNull.Value
                                    ? (decimal)rw.Cells["EquipmentRebate"].Value : decimal.Zero) +
                            GetCellValue(rw.Cells["Cost"].Value);

                        if (!(bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("ActivatedPhone.IsAllowNegativePrices") &&
                            newVal < decimal.Zero)
                        {
                            newVal = decimal.Zero;
                        }

                        rw.Cells["MinPrice"].Value = newVal;
                        rw.Update();
                    }
                    break;

                default:
                    break;
            }

            // Reset after the switch so the next user edit is processed again.
            _UpdateCell = false;
        }
        /// <summary>
        /// Treats null and DBNull as 0, so an empty Cost or profit cell counts as zero in the
        /// formulas.
        /// </summary>
        private decimal GetCellValue(object cellValue)
        {
            if (cellValue != null && cellValue != DBNull.Value)
            {
                return Convert.ToDecimal(cellValue);
            }
            else
            {
                return decimal.Zero;
            }
        }
        #endregion

        private void ultraGrid1_BeforeColumnChooserDisplayed(object sender, Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventArgs e)
        {
            // Shows only hidden columns, so the chooser can only bring columns back.
            e.Dialog.ColumnChooserControl.Style = Infragistics.Win.UltraWinGrid.ColumnChooserStyle.HiddenColumnsOnly;
        }

        /// <summary>
        /// Passes for other modules or an unbound grid. Manual pricing compares MinPrice with
        /// RetailPrice; otherwise MinProfit with RetailProfit. The first row where min is greater
        /// than retail, such as MinPrice 90 against RetailPrice 80, is selected and activated, and
        /// false stops the save. Rows with an empty value in either column pass.
        /// </summary>
        private bool ActivatedPhoneValidatePrices()
        {
            if (!(_module is ActivatedPhoneModule) || ultraGrid1.DataSource == null)
                return true;

            string colMin = string.Empty, colMax = string.Empty, colLbl = string.Empty;

            if ((bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("ActivatedPhone.IsManualPricingActive"))
            {
                colMin = "MinPrice";
                colMax = "RetailPrice";
                colLbl = "price";
            }
			else
			{
				colMin = "MinProfit";
				colMax = "RetailProfit";
				colLbl = "profit";
			}

            foreach (UltraGridRow rw in this.ultraGrid1.Rows)
            {
                if (rw.Cells[colMin].Value is decimal && rw.Cells[colMax].Value is decimal &&
                    (decimal)rw.Cells[colMin].Value > (decimal)rw.Cells[colMax].Value)
                {
                    MessageBox.Show(
                        string.Format("Min {0} can not be greater then retail {0}!", colLbl),
                        ResManager.DefaultMessageCaption);

                    ultraGrid1.Selected.Rows.Clear();
                    ultraGrid1.Selected.Rows.Add(rw);
                    ultraGrid1.ActiveRow = rw;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Only activated-phone and equipment-rebate modules use locations. The form raises
        /// OnStartFilterLocation with the markets, plan options and carrier, and accepts the store
        /// list through the StoresList setter.
        /// </summary>
        private void RecalculateStores(string MarketsID, string ServicePlansID, int CarrierID)
        {
            if (_module is ActivatedPhoneModule || _module is EquipmentRebateModule)
            {
                StoreFilter storeFilter = new StoreFilter();
                storeFilter.MarketsID = MarketsID;
                storeFilter.ServicePlansID = ServicePlansID;
                storeFilter.CarrierID = CarrierID;

                _startFilterLocation(storeFilter);
            }
        }

		event StartFilterLocation IStoreFilter.OnStartFilterLocation
		{
			add
			{
				_startFilterLocation = (StartFilterLocation)Delegate.Combine(_startFilterLocation, value);
			}
			remove
			{
				_startFilterLocation = (StartFilterLocation)Delegate.Remove(_startFilterLocation, value);
			}
		}
		private StartFilterLocation _startFilterLocation;
		/// <summary>
		/// Builds a string of store IDs, each followed by "|": IDs 3 and 8 give "3|8|", and an
		/// empty result gives an empty string. The location picker uses it as its store filter.
		/// </summary>
		StoreResultSchema IStoreFilter.StoresList
		{
			set
			{
				string StoreIDs = string.Empty;

				foreach (DataRow dr in value.StoreResult.Rows)
				{
					int id = ((StoreResultSchema.StoreResultRow)dr).ID;
					StoreIDs += string.Format("{0}|", id);
				}
				this.cgcLocations.StoreFilter = StoreIDs;
			}
		}
	}
}
