/*
 * Shows and edits a grid of commission amounts for the selected carrier, with one row per contract
 * term, contract type and market combination and one decimal column per commission type. Setting
 * SelectedCarrier loads the filter combos and the grid's named value lists. CreateEmpty or
 * SetCommissionDataSet then binds a data set and sets up its columns. The three combo selections
 * become equality filters on the first three grid columns, and PrepareForSaveCommissions flattens
 * the bound table into one value per cell. A status bar panel shows the filtered-in row count
 * through a format string kept in the panel's Tag.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using MelreVex.Wireless.Business2.ServicePlanManagements;

namespace MelreVex.Wireless.UIP.ServicePlanManagements
{
	public class ServiceCommissionPage : ValnoLia.Localization.LocalizationUserControlBase
	{
		/// <summary>
		/// Backs SelectedCarrier; SetCommissionDataSet, GetCommissionName and
		/// PrepareForSaveCommissions' callers read it without a null check, so it must be set
		/// before data is bound.
		/// </summary>
		private Carrier _selectedCarrier;
		private Panel panel1;
		private UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor viewFilterMarket;
		private UltraLabel ultraLabel2;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor viewFilterContractTerm;
		private UltraLabel ultraLabel3;
		private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor viewFilterContractType;
		private Infragistics.Win.UltraWinStatusBar.UltraStatusBar ultraStatusBar1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Permission key stored by CheckPermissions and passed to the permission lookup each time
		/// IsReadOnly is read.
		/// </summary>
		private string _signature = string.Empty;

		public ServiceCommissionPage()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Any nonzero permission value is treated as read-only; only zero leaves the grid
		/// editable.
		/// </summary>
		bool IsReadOnly
		{
			get
			{
				return (int) WirelessClient.ApplicationClient.ItemPermission(_signature) != 0;
			}
		}

		/// <summary>
		/// Only columns already in band 0 are locked, so call this after a data set is bound. The
		/// result is true in every case.
		/// </summary>
		internal  bool CheckPermissions(string signature)
		{
			_signature = signature;

			if (IsReadOnly)
			{
				foreach (UltraGridColumn column in ultraGrid1.DisplayLayout.Bands[0].Columns)
				{
					column.CellActivation = Activation.NoEdit;
				}
			}
			return true;
		}


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(19944188);
			Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(19950907);
			Infragistics.Win.ValueList valueList3 = new Infragistics.Win.ValueList(19961126);
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.viewFilterContractType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.viewFilterContractTerm = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.viewFilterMarket = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ultraStatusBar1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.viewFilterContractType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.viewFilterContractTerm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.viewFilterMarket)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.viewFilterContractType);
			this.panel1.Controls.Add(this.ultraLabel3);
			this.panel1.Controls.Add(this.viewFilterContractTerm);
			this.panel1.Controls.Add(this.ultraLabel2);
			this.panel1.Controls.Add(this.viewFilterMarket);
			this.panel1.Controls.Add(this.ultraLabel1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(550, 32);
			this.panel1.TabIndex = 0;
			// 
			// viewFilterContractType
			// 
			this.viewFilterContractType.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
			this.viewFilterContractType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.viewFilterContractType.Location = new System.Drawing.Point(428, 4);
			this.viewFilterContractType.Name = "viewFilterContractType";
			this.viewFilterContractType.Size = new System.Drawing.Size(114, 21);
			this.viewFilterContractType.TabIndex = 5;
			this.viewFilterContractType.SelectionChanged += new System.EventHandler(this.viewFilterMarket_SelectionChanged);
			// 
			// ultraLabel3
			// 
			appearance5.TextHAlign = Infragistics.Win.HAlign.Right;
			this.ultraLabel3.Appearance = appearance5;
			this.ultraLabel3.Location = new System.Drawing.Point(346, 8);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(78, 14);
			this.ultraLabel3.TabIndex = 4;
			this.ultraLabel3.Text = "Contract Type:";
			// 
			// viewFilterContractTerm
			// 
			this.viewFilterContractTerm.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
			this.viewFilterContractTerm.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.viewFilterContractTerm.Location = new System.Drawing.Point(278, 4);
			this.viewFilterContractTerm.Name = "viewFilterContractTerm";
			this.viewFilterContractTerm.Size = new System.Drawing.Size(62, 21);
			this.viewFilterContractTerm.TabIndex = 3;
			this.viewFilterContractTerm.SelectionChanged += new System.EventHandler(this.viewFilterMarket_SelectionChanged);
			// 
			// ultraLabel2
			// 
			appearance8.TextHAlign = Infragistics.Win.HAlign.Right;
			this.ultraLabel2.Appearance = appearance8;
			this.ultraLabel2.Location = new System.Drawing.Point(196, 8);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(80, 14);
			this.ultraLabel2.TabIndex = 2;
			this.ultraLabel2.Text = "Contract Term:";
			// 
			// viewFilterMarket
			// 
			this.viewFilterMarket.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
			this.viewFilterMarket.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.viewFilterMarket.HideSelection = false;
			this.viewFilterMarket.Location = new System.Drawing.Point(52, 4);
			this.viewFilterMarket.Name = "viewFilterMarket";
			this.viewFilterMarket.Size = new System.Drawing.Size(138, 21);
			this.viewFilterMarket.TabIndex = 1;
			this.viewFilterMarket.SelectionChanged += new System.EventHandler(this.viewFilterMarket_SelectionChanged);
			// 
			// ultraLabel1
			// 
			appearance1.TextHAlign = Infragistics.Win.HAlign.Right;
			this.ultraLabel1.Appearance = appearance1;
			this.ultraLabel1.Location = new System.Drawing.Point(8, 8);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(42, 14);
			this.ultraLabel1.TabIndex = 0;
			this.ultraLabel1.Text = "Market:";
			// 
			// ultraGrid1
			// 
			this.ultraGrid1.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
			this.ultraGrid1.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
			this.ultraGrid1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid1.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.ultraGrid1.DisplayLayout.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			valueList1.Key = "Markets";
			valueList2.Key = "ContractTerms";
			valueList3.Key = "ContractTypes";
			this.ultraGrid1.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
																								   valueList1,
																								   valueList2,
																								   valueList3});
			this.ultraGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGrid1.Location = new System.Drawing.Point(0, 32);
			this.ultraGrid1.Name = "ultraGrid1";
			this.ultraGrid1.Size = new System.Drawing.Size(550, 321);
			this.ultraGrid1.TabIndex = 1;
			this.ultraGrid1.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGrid1_InitializeLayout);
			this.ultraGrid1.AfterRowFilterChanged += new Infragistics.Win.UltraWinGrid.AfterRowFilterChangedEventHandler(this.ultraGrid1_AfterRowFilterChanged);
			this.ultraGrid1.SummaryValueChanged += new Infragistics.Win.UltraWinGrid.SummaryValueChangedEventHandler(this.ultraGrid1_SummaryValueChanged);
			// 
			// ultraStatusBar1
			// 
			this.ultraStatusBar1.Location = new System.Drawing.Point(0, 353);
			this.ultraStatusBar1.Name = "ultraStatusBar1";
			ultraStatusPanel1.Key = "keyCount";
			ultraStatusPanel1.Tag = "Count:{0}";
			ultraStatusPanel1.Text = "Count:100";
			this.ultraStatusBar1.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
																											   ultraStatusPanel1});
			this.ultraStatusBar1.Size = new System.Drawing.Size(550, 23);
			this.ultraStatusBar1.TabIndex = 6;
			// 
			// ServiceCommissionPage
			//
			this.BackColor = System.Drawing.Color.WhiteSmoke;

			this.Controls.Add(this.ultraGrid1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.ultraStatusBar1);
			this.Name = "ServiceCommissionPage";
			this.Size = new System.Drawing.Size(550, 376);
			this.Load += new System.EventHandler(this.ServiceCommissionPage_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.viewFilterContractType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.viewFilterContractTerm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.viewFilterMarket)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		
		/// <summary>
		/// The setter refreshes the combos and value lists on every assignment, even when the same
		/// carrier is assigned again.
		/// </summary>
		public Carrier SelectedCarrier
		{ 
			get { return _selectedCarrier;}
			set
			{ 
				_selectedCarrier=value;
				OnSelectedCarrierChanged();
			}
		}
		
		
		/// <summary>
		/// Expects table 0 to hold TermID, ContractTypeID and MarketID at indexes 0 to 2, followed
		/// by columns named "value" plus a commission type id and optionally PlanCode. Requires
		/// SelectedCarrier to be set. The combos are filled first because their items are copied
		/// into the grid's value lists.
		/// </summary>
		public void SetCommissionDataSet(DataSet commissionDataSet)
		{	
			ultraGrid1.DataSource = commissionDataSet;					
			UltraComboBoxHelper.FillCombo(viewFilterContractTerm, SelectedCarrier.ContractTerms.ActiveContractTerms, ValueListHelper.AdditionalElementType.All);
			UltraComboBoxHelper.FillCombo(viewFilterContractType, SelectedCarrier.ContractTypes.ActiveContractTypes, ValueListHelper.AdditionalElementType.All);
			UltraComboBoxHelper.FillCombo(viewFilterMarket, SelectedCarrier.Markets.ActiveMarkets, ValueListHelper.AdditionalElementType.All);
			ultraGrid1.DisplayLayout.Bands[0].Override.BorderStyleCell = UIElementBorderStyle.None; 
			ultraGrid1.DisplayLayout.Bands[0].Override.BorderStyleRow = UIElementBorderStyle.None;          
			
			// Copying the combo items keyed by Identity lets the cell hold the id while showing
			// the term text.
			ultraGrid1.DisplayLayout.Bands[0].Columns["TermID"].ValueList = ValueListHelper.CopyFrom(viewFilterContractTerm.Items, "Identity");
			ultraGrid1.DisplayLayout.Bands[0].Columns["TermID"].TabStop = false;
			ultraGrid1.DisplayLayout.Bands[0].Columns["TermID"].CellActivation = Activation.NoEdit;
			ultraGrid1.DisplayLayout.Bands[0].Columns["TermID"].AllowRowFiltering = DefaultableBoolean.True;
			ultraGrid1.DisplayLayout.Bands[0].Columns["TermID"].Width = 52;
			ultraGrid1.DisplayLayout.Bands[0].Columns["TermID"].Header.Caption = "Term";
			
			ultraGrid1.DisplayLayout.Bands[0].Columns["ContractTypeID"].ValueList = ValueListHelper.CopyFrom(viewFilterContractType.Items, "Identity");
			ultraGrid1.DisplayLayout.Bands[0].Columns["ContractTypeID"].TabStop = false;
			ultraGrid1.DisplayLayout.Bands[0].Columns["ContractTypeID"].AllowRowFiltering = DefaultableBoolean.True;
			ultraGrid1.DisplayLayout.Bands[0].Columns["ContractTypeID"].CellActivation = Activation.NoEdit;
			ultraGrid1.DisplayLayout.Bands[0].Columns["ContractTypeID"].Header.Caption = "Type";
			
			ultraGrid1.DisplayLayout.Bands[0].Columns["MarketID"].ValueList = ValueListHelper.CopyFrom(viewFilterMarket.Items, "Identity");
			ultraGrid1.DisplayLayout.Bands[0].Columns["MarketID"].Width = 100;
			ultraGrid1.DisplayLayout.Bands[0].Columns["MarketID"].TabStop = false;
			ultraGrid1.DisplayLayout.Bands[0].Columns["MarketID"].AllowRowFiltering = DefaultableBoolean.True;			
			ultraGrid1.DisplayLayout.Bands[0].Columns["MarketID"].Header.Caption = "Market";
			ultraGrid1.DisplayLayout.Bands[0].Columns["MarketID"].CellActivation = Activation.NoEdit;
			// Puts Type first, Term second and Market last, whatever order the table columns have.
			ultraGrid1.DisplayLayout.Bands[0].Columns["MarketID"].Header.VisiblePosition = ultraGrid1.DisplayLayout.Bands[0].Columns.Count - 1;
			ultraGrid1.DisplayLayout.Bands[0].Columns["ContractTypeID"].Header.VisiblePosition = 0;
			ultraGrid1.DisplayLayout.Bands[0].Columns["TermID"].Header.VisiblePosition = 1;			
			
			ultraGrid1.DisplayLayout.Bands[0].Override.HeaderClickAction = HeaderClickAction.SortSingle;
			ultraGrid1.DisplayLayout.Bands[0].Override.AllowGroupBy = DefaultableBoolean.True;

			// Starts at 3 to skip the key columns. A key such as "value7" becomes "7", which
			// parses to 7 and is looked up as commission type 7. A key without a trailing integer
			// makes Int32.Parse throw.
			for (int i = 3; i < ultraGrid1.DisplayLayout.Bands[0].Columns.Count; i++)
			{
				if(ultraGrid1.DisplayLayout.Bands[0].Columns[i].Key != "PlanCode")
				{
					ultraGrid1.DisplayLayout.Bands[0].Columns[i].Header.Caption=GetCommissionName(Int32.Parse(ultraGrid1.DisplayLayout.Bands[0].Columns[i].Key.Replace("value","")));
					ultraGrid1.DisplayLayout.Bands[0].Columns[i].MaskInput="nnnnnn.nn";
					ultraGrid1.DisplayLayout.Bands[0].Columns[i].Format="$####0.00";
					ultraGrid1.DisplayLayout.Bands[0].Columns[i].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
				}
			}
			// Default settings are applied after the column setup; the count is then refreshed for
			// the new rows.
			InfragisticsControls.ApplyDefaultGridSettings(ultraGrid1);
			RefreshStatusBar();
		}
		/// <summary>
		/// The panel Tag holds a format string with {0}, which is replaced by the number of rows
		/// passing the current filters. A Tag that is not a string makes the format argument null,
		/// and string.Format then throws.
		/// </summary>
		private void RefreshStatusBar()
		{
			ultraStatusBar1.Panels[0].Text = string.Format(ultraStatusBar1.Panels["keyCount"].Tag as string, ultraGrid1.Rows.FilteredInRowCount);
		}
		/// <summary>
		/// Linear search over the carrier's commission types. Ids with no match get the localized
		/// unknown name instead of an exception.
		/// </summary>
		private string GetCommissionName(int id)
		{
			for (int i=0;i<SelectedCarrier.CommissionTypes.CommissionTypes.Count;i++)
			{
				if(SelectedCarrier.CommissionTypes.CommissionTypes[i].Identity == id)
					return SelectedCarrier.CommissionTypes.CommissionTypes[i].Name;
			}
			return GetLocalizedString("CommissionName_Unknown");
		}


		/// <summary>
		/// Produces one entry per row per value column, so 24 rows with 3 value columns give 72
		/// entries. All rows are included, filtered or not. Columns 0, 1 and 2 are cast to int, int
		/// and Guid, so the column order CreateEmpty builds must hold.
		/// </summary>
		public ComissionValue[] PrepareForSaveCommissions()
		{ 
			ArrayList commissions = new ArrayList();		
			DataTable dataTable = ((DataSet)ultraGrid1.DataSource).Tables[0];			
			foreach(DataRow row in dataTable.Rows)
			{
				for(int i=3; i<dataTable.Columns.Count; i++)
				{
					if(dataTable.Columns[i].ColumnName != "PlanCode")
					{
						ComissionValue commission = new ComissionValue();
						commission.ContractTermID = (int)row[0];
						commission.ContractTypeID = (int)row[1];
						commission.MarketID = (Guid)row[2];
						commission.CommissionTypeID = Int32.Parse(dataTable.Columns[i].ColumnName.Replace("value",""));
						// A DBNull cell leaves Value unassigned rather than failing the decimal
						// cast.
						if(!(row[i] is DBNull))
							commission.Value = (decimal)row[i];

						commissions.Add(commission);
					}
				}
			}
			return (ComissionValue[])commissions.ToArray(typeof(ComissionValue));
		}
		public ServicePlanOptionCode[] PrepareForSavePlanCodes()
		{
			return (ServicePlanOptionCode[])new ArrayList().ToArray(typeof(ServicePlanOptionCode));		
		}

		
		/// <summary>
		/// Returns early for a null carrier. The grid's value lists are cleared before refilling,
		/// and the terms are shown as the text of their Term value.
		/// </summary>
		private void OnSelectedCarrierChanged()
		{
			if (SelectedCarrier == null)return;
			ValueList markets = ultraGrid1.DisplayLayout.ValueLists["Markets"];
			ValueList contractTypes = ultraGrid1.DisplayLayout.ValueLists["ContractTypes"];
			ValueList contractTerms = ultraGrid1.DisplayLayout.ValueLists["ContractTerms"];
			
			contractTerms.ValueListItems.Clear();
			foreach (CarrierContractTerm item in SelectedCarrier.ContractTerms.ActiveContractTerms)
			{
				viewFilterContractTerm.Items.Add(item.Identity, item.Term.ToString());
				contractTerms.ValueListItems.Add(item.Identity, item.Term.ToString());
				
			}
			
			contractTypes.ValueListItems.Clear();
			foreach (CarrierContractType item in SelectedCarrier.ContractTypes.ActiveContractTypes)
			{
				viewFilterContractType.Items.Add(item.Identity, item.Name);
				contractTypes.ValueListItems.Add(item.Identity, item.Name);
				
			}

			markets.ValueListItems.Clear();
			foreach (CarrierMarket item in SelectedCarrier.Markets.ActiveMarkets)
			{
				viewFilterMarket.Items.Add(item.Identity, item.Name);
				markets.ValueListItems.Add(item.Identity, item.Name);
			}
		}

		/// <summary>
		/// Shared by all three combos, so any change rebuilds all three filters together.
		/// BeginUpdate and EndUpdate hold off redrawing until every filter is set. The scroll in
		/// finally returns the view to the first row, which may otherwise be filtered away.
		/// </summary>
		private void viewFilterMarket_SelectionChanged(object sender, System.EventArgs e)
		{
			try
			{
				ultraGrid1.BeginUpdate();
				ApplyTermFilter();
				ApplyContractTypeFilter();
				ApplyMarketFilter();
			}
			finally
			{
				ultraGrid1.EndUpdate();
				ultraGrid1.DisplayLayout.RowScrollRegions[0].Scroll(RowScrollAction.FirstRow);
			}
			RefreshStatusBar();
		}
		
		/// <summary>
		/// ColumnFilters[0] is taken by index, so it depends on TermID being column 0. An empty
		/// selection or the "All" entry leaves the filter cleared.
		/// </summary>
		private void ApplyTermFilter()
		{
			ultraGrid1.DisplayLayout.Bands[0].ColumnFilters[0].FilterConditions.Clear();
			if (viewFilterContractTerm.SelectedItem != null && !UltraComboBoxHelper.IsAllSelected(viewFilterContractTerm))
				ultraGrid1.DisplayLayout.Bands[0].ColumnFilters[0].FilterConditions.Add(FilterComparisionOperator.Equals, viewFilterContractTerm.SelectedItem.DisplayText);
		}

		/// <summary>
		/// Index 1 matches ContractTypeID; the filter compares against the selected item's display
		/// text.
		/// </summary>
		private void ApplyContractTypeFilter()
		{
			ultraGrid1.DisplayLayout.Bands[0].ColumnFilters[1].FilterConditions.Clear();
			if (viewFilterContractType.SelectedItem != null && !UltraComboBoxHelper.IsAllSelected(viewFilterContractType))
				ultraGrid1.DisplayLayout.Bands[0].ColumnFilters[1].FilterConditions.Add(FilterComparisionOperator.Equals, viewFilterContractType.SelectedItem.DisplayText );
		}
		
		/// <summary>
		/// Index 2 matches MarketID; an empty selection or "All" leaves the market filter cleared.
		/// </summary>
		private void ApplyMarketFilter()
		{
			ultraGrid1.DisplayLayout.Bands[0].ColumnFilters[2].FilterConditions.Clear();
			if (viewFilterMarket.SelectedItem != null && !UltraComboBoxHelper.IsAllSelected(viewFilterMarket))
				ultraGrid1.DisplayLayout.Bands[0].ColumnFilters[2].FilterConditions.Add(FilterComparisionOperator.Equals, viewFilterMarket.SelectedItem.DisplayText );
		}
		
		/// <summary>
		/// Builds a zero-filled table for every active term, type and market of the carrier. Only
		/// active commission types become value columns, and no PlanCode column is added.
		/// </summary>
		public void CreateEmpty()
		{
			if (SelectedCarrier == null)
				return;

			DataSet dataSet = new DataSet();
			DataTable dataTable = dataSet.Tables.Add("");			
			dataTable.Columns.Add("TermID", typeof(Int32));
			dataTable.Columns.Add("ContractTypeID", typeof(Int32));
			dataTable.Columns.Add("MarketID", typeof(Guid));
			for (int i=0; i<SelectedCarrier.CommissionTypes.CommissionTypes.Count; i++)
			{
				if(SelectedCarrier.CommissionTypes.CommissionTypes[i].IsActive)
					dataTable.Columns.Add("value" + SelectedCarrier.CommissionTypes.CommissionTypes[i].Identity.ToString(), typeof(Decimal));
			}			
			// Cross product: 2 terms, 3 types and 4 markets give 24 rows. If any list is empty,
			// the table has no rows.
			foreach (CarrierContractTerm term in SelectedCarrier.ContractTerms.ActiveContractTerms)foreach (CarrierContractType type in SelectedCarrier.ContractTypes.ActiveContractTypes)foreach (CarrierMarket market in SelectedCarrier.Markets.ActiveMarkets)
			{ 
				
				DataRow row = dataTable.NewRow();				
				row["TermID"] = term.Identity;
				row["MarketID"] = market.Identity;
				row["ContractTypeID"] = type.Identity;						
				// Every value column starts at 0, so no cell is DBNull when saved.
				for (int i = 3; i<dataTable.Columns.Count; i++)
				{
					row[i]=0m;
				}
				dataTable.Rows.Add(row);
			}
			// Marks the generated rows as unchanged before binding, so later edits are the only
			// pending changes.
			dataTable.AcceptChanges();
			SetCommissionDataSet(dataSet);
		}

		/// <summary>
		/// Skips setup while hosted in a designer, where localization and grid defaults are not
		/// wanted.
		/// </summary>
		private void ServiceCommissionPage_Load(object sender, System.EventArgs e)
		{
			if (this.GetService(typeof(System.ComponentModel.Design.IDesignerHost)) != null ||
				System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime)
				return;

						
			InfragisticsControls.ApplyDefaultGridSettings(ultraGrid1);
			// Replaces the designer's format string with the localized one; this must come before
			// RefreshStatusBar, which formats with this Tag.
			ultraStatusBar1.Panels["keyCount"].Tag = GetLocalizedString("statusBar_Count");
			
			RefreshStatusBar();
		
		}
		/// <summary>
		/// Adds Enter, Up and Down mappings, each pairing a move to the adjacent cell with an
		/// EnterEditMode action. All state masks are zero, so no grid state limits when they apply.
		/// </summary>
		private void ultraGrid1_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			Infragistics.Win.UltraWinGrid.GridKeyActionMapping ctrlEnterGridMapping = new Infragistics.Win.UltraWinGrid.GridKeyActionMapping(System.Windows.Forms.Keys.Enter, Infragistics.Win.UltraWinGrid.UltraGridAction.BelowCell, 0, 0, 0, 0);			
			Infragistics.Win.UltraWinGrid.GridKeyActionMapping ctrlEnterEditMapping = new Infragistics.Win.UltraWinGrid.GridKeyActionMapping(System.Windows.Forms.Keys.Enter, Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode, 0, 0, 0, 0);			
			Infragistics.Win.UltraWinGrid.GridKeyActionMapping ctrlUpGridMapping = new Infragistics.Win.UltraWinGrid.GridKeyActionMapping(System.Windows.Forms.Keys.Up, Infragistics.Win.UltraWinGrid.UltraGridAction.AboveCell, 0, 0, 0, 0);			
			Infragistics.Win.UltraWinGrid.GridKeyActionMapping ctrlUpEditMapping = new Infragistics.Win.UltraWinGrid.GridKeyActionMapping(System.Windows.Forms.Keys.Up, Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode, 0, 0, 0, 0);			
			Infragistics.Win.UltraWinGrid.GridKeyActionMapping ctrlDownGridMapping = new Infragistics.Win.UltraWinGrid.GridKeyActionMapping(System.Windows.Forms.Keys.Down, Infragistics.Win.UltraWinGrid.UltraGridAction.BelowCell, 0, 0, 0, 0);			
			Infragistics.Win.UltraWinGrid.GridKeyActionMapping ctrlDownEditMapping = new Infragistics.Win.UltraWinGrid.GridKeyActionMapping(System.Windows.Forms.Keys.Down, Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode, 0, 0, 0, 0);						
			this.ultraGrid1.KeyActionMappings.Add(ctrlEnterGridMapping);
			this.ultraGrid1.KeyActionMappings.Add(ctrlEnterEditMapping);
			this.ultraGrid1.KeyActionMappings.Add(ctrlUpGridMapping);
			this.ultraGrid1.KeyActionMappings.Add(ctrlDownGridMapping);
			this.ultraGrid1.KeyActionMappings.Add(ctrlUpEditMapping);
			this.ultraGrid1.KeyActionMappings.Add(ctrlDownEditMapping);
		}

		private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			ultraGrid1.PrintPreview();
		}		

		/// <summary>
		/// Only the summary keyed "keyCount" updates the panel, formatted with the same Tag string
		/// as RefreshStatusBar.
		/// </summary>
		private void ultraGrid1_SummaryValueChanged(object sender, Infragistics.Win.UltraWinGrid.SummaryValueChangedEventArgs e)
		{
			if (e.SummaryValue.Key == "keyCount")
			{
				ultraStatusBar1.Panels["keyCount"].Text = string.Format(ultraStatusBar1.Panels["keyCount"].Tag as string, e.SummaryValue.Value);
			}
		}

		/// <summary>
		/// Keeps the count current when the user changes a filter from the grid's own filter UI
		/// rather than from the combos.
		/// </summary>
		private void ultraGrid1_AfterRowFilterChanged(object sender, Infragistics.Win.UltraWinGrid.AfterRowFilterChangedEventArgs e)
		{
			RefreshStatusBar();
		}
		

	}
}
