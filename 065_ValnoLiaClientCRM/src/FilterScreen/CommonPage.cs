/*
 * Edits the common customer filters: account type, marital status, kids, a date-of-birth range,
 * last sale date, and multi-select lists of stores, states, referrals, cities and zips. SetData
 * binds the option sets and date editors to the Filters object of the wizard's document and hands
 * each list control that document plus a list name. GetData returns the same document. OnShowPage
 * sets the titles and localized labels. Before Next is accepted, the page checks the DOB order and
 * then each list's own validation, cancelling on the first failure.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

using Infragistics.Win.Misc;

using Infragistics.Win.UltraWinEditors;

using WC = WW.Common;
using WW.Common.Data;

using ValnoLia.Client.CRM.Properties;

namespace ValnoLia.Client.CRM.FilterScreen
{
	/// <summary>
	/// Common filters page of the filter wizard.
	/// </summary>
	internal class CommonPage : FilterPageBase
	{
		/// <summary>
		/// Holds the document from SetData; the bindings and list controls write into it, so the
		/// page keeps no filter values of its own.
		/// </summary>
		private FilterDocument   _document;
		private System.ComponentModel.IContainer components;
		private UltraOptionSet optionSetAccountType;
		private UltraLabel labelAccountType;
		private UltraDateTimeEditor dateTimeEditorDOBStart;
		private UltraLabel labelDOBStart;
		private UltraDateTimeEditor dateTimeEditorDOBEnd;
		private UltraLabel ultraLabel2;
		private UltraLabel labelMartialStatus;
		private UltraOptionSet optionSetMartial;
		private UltraLabel labelKids;
		private UltraOptionSet optionSetKids;
		private Panel panelPersonal;
		private TableLayoutPanel tableLayoutPanel;
		private Panel panelMisc;
		private Panel panelSubCities;
		private MultiSelectEditControl multiSelectCities;
		private UltraLabel labelCities;
		private Panel panelReferrals;
		private MultiSelectFlowCheckControl multiSelectReferrals;
		private UltraLabel ultraLabel1;
		private Panel panelZips;
		private MultiSelectEditControl multiSelectZips;
		private UltraLabel labelZips;
		private Panel panelStates;
		private MultiSelectFlowCheckControl multiSelectStates;
		private UltraLabel labelStates;
		private Panel panelStores;
		private MultiSelectLocationsControl multiSelectStores;
		private UltraLabel labelStores;
		private UltraLabel labelLine;
		private UltraDateTimeEditor dateTimeEditorLastSale;
		private UltraLabel labelLastSaleDate;
		private Infragistics.Win.UltraWinToolTip.UltraToolTipManager toolTipManager;
		private UltraPictureBox pictureBoxValidationDOBFrom;
		private UltraPictureBox pictureBoxValidationDOBEnd;

		public override void OnShowPage()
		{
			SetWizardTitle(Resources.FilterWizardCommonPageTitle);
			SetWizardSubTitle(Resources.FilterWizardCommonPageSubtitle);
			// set clear button
			ShowClearButton(true);
			WirelessDataSet.LocalizationLabelsRow[]    rows1;
			// states title
			rows1 = WirelessClient.ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'State'") as WirelessDataSet.LocalizationLabelsRow[];
			// Assumes at least one label row matches; with no match rows1[0] throws, and
			// OnShowPage has no catch. The leading & makes the caption's first letter the access
			// key.
			labelStates.Text = string.Format("&{0}:", rows1[0].Caption);
			// zips title
			WirelessDataSet.LocalizationLabelsRow[]    rows2;
			rows2 = WirelessClient.ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'Zip'") as WirelessDataSet.LocalizationLabelsRow[];
			// Relies on the page being hosted in a WizardFormBase. With prefix "P" and caption "C"
			// the label reads "P &C:".
			labelZips.Text = string.Format("{0} &{1}:", ((WizardFormBase)FindForm()).GetLocalizedString("CommonPage/labelZips/"), rows2[0].Caption);
		}

		public override void SetData(object data)
		{
			_document = data as FilterDocument;
			try
			{
				// OnPropertyChanged writes every change to the document at once, not only when the
				// editor is validated.
				optionSetAccountType.DataBindings.Add("Value", _document, "Filters.AccountType", false, DataSourceUpdateMode.OnPropertyChanged);
				optionSetMartial.DataBindings.Add("Value", _document, "Filters.MartialStatus", false, DataSourceUpdateMode.OnPropertyChanged);
				optionSetKids.DataBindings.Add("Value", _document, "Filters.Kids", false, DataSourceUpdateMode.OnPropertyChanged);
				dateTimeEditorDOBStart.DataBindings.Add("Value", _document, "Filters.DOB_From", false, DataSourceUpdateMode.OnPropertyChanged);
				dateTimeEditorDOBEnd.DataBindings.Add("Value", _document, "Filters.DOB_To", false, DataSourceUpdateMode.OnPropertyChanged);
				dateTimeEditorLastSale.DataBindings.Add("Value", _document, "Filters.LastSaleDate", false, DataSourceUpdateMode.OnPropertyChanged);
				multiSelectStores.OnInitialize(_document, "FilterLocations");
				multiSelectStates.OnInitialize(_document, "FilterStates");
				multiSelectReferrals.OnInitialize(_document, "FilterReferrals");
				multiSelectCities.OnInitialize(_document, "FilterCities");
				// The zip mask and the IsZipCompatible check both follow the current localization,
				// so accepted zip input depends on the database language.
				multiSelectZips.MaskInput = Localization.LocalizationUtil.ZipCodeMask;
				multiSelectZips.OnInitialize(_document, "FilterZips");
				multiSelectZips.OnValueValidate = MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.DatabaseLanguage.IsZipCompatible;
				// Brings panelPersonal into line with the value just bound, without waiting for a
				// user change.
				optionSetAccountType_ValueChanged(this, EventArgs.Empty);
			}
			catch (Exception ex)
			{
				// Any failure here is handed to HandleException, and controls after the failing
				// step stay unbound or uninitialized.
				ValnoLia.Documents.UI.WorkspaceCore.HandleException(ex);
			}
		}

		public override object GetData()
		{
			return _document;
		}

		/// <summary>
		/// Index 0 is the "All" item in each option set. Because of the property-changed bindings,
		/// these resets reach the document. Nulling the DOB editors also runs the handler that
		/// hides the DOB warning.
		/// </summary>
		public override void OnClear()
		{
			try
			{
				// Clear all item selections.
				optionSetAccountType.CheckedIndex = 0;
				optionSetMartial.CheckedIndex = 0;
				optionSetKids.CheckedIndex = 0;
				dateTimeEditorDOBStart.Value = null;
				dateTimeEditorDOBEnd.Value = null;
				dateTimeEditorLastSale.Value = null;
				multiSelectStores.OnClear();
				multiSelectStates.OnClear();
				multiSelectReferrals.OnClear();
				multiSelectCities.OnClear();
				multiSelectZips.OnClear();
			}
			catch (Exception ex)
			{
				ValnoLia.Documents.UI.WorkspaceCore.HandleException(ex);
			}
		}

		/// <summary>
		/// Business has data value 1, so it disables the personal filters. Personal (0) and any
		/// other value leave them enabled.
		/// </summary>
		private void optionSetAccountType_ValueChanged(object sender, EventArgs e)
		{
			// disable personal filters if business only selected
			panelPersonal.Enabled = Convert.ToString(optionSetAccountType.Value) != "1";
		}
		
		/// <summary>
		/// Only Next is checked; other buttons always pass. The order is DOB, then referrals,
		/// states, cities, stores and zips. The first failure cancels and returns, so later lists
		/// are not validated.
		/// </summary>
		private void CommonPage_OnBeforeButtonPressed(WizardButtons button, CancelEventArgs args)
		{
			args.Cancel = false;
			// Only a start later than the end fails, and only when both dates are set. Start
			// 1990-05-01 with end 1980-01-01 cancels; equal dates pass.
			if (button == WizardButtons.Next)
			{
				// check dob order
				if (dateTimeEditorDOBStart.Value != null && dateTimeEditorDOBEnd.Value != null && dateTimeEditorDOBStart.DateTime > dateTimeEditorDOBEnd.DateTime)
				{
					dateTimeEditorDOBStart.Focus();
					dateTimeEditorDOBStart.SelectAll();
					pictureBoxValidationDOBFrom.Visible = true;
					pictureBoxValidationDOBEnd.Visible = true;
					// Anchors the tooltip at the start icon's top-left corner in screen
					// coordinates.
					toolTipManager.ShowToolTip(pictureBoxValidationDOBFrom, pictureBoxValidationDOBFrom.PointToScreen(System.Drawing.Point.Empty));
					// Processes pending messages so the focus, icons and tooltip are drawn before
					// the cancelled press returns.
					Application.DoEvents();
					args.Cancel = true;
					return;
				}
				if (!multiSelectReferrals.OnValidate())
				{
					args.Cancel = true;
					return;
				}
				if (!multiSelectStates.OnValidate())
				{
					args.Cancel = true;
					return;
				}
				if (!multiSelectCities.OnValidate())
				{
					args.Cancel = true;
					return;
				}
				if (!multiSelectStores.OnValidate())
				{
					args.Cancel = true;
					return;
				}
				if (!multiSelectZips.OnValidate())
				{
					args.Cancel = true;
					return;
				}
			}
		}

		/// <summary>
		/// Also wired to the end editor and to text changes, so any edit of either
		/// date hides the warning until Next is pressed again.
		/// </summary>
		private void dateTimeEditorDOBStart_ValueChanged(object sender, EventArgs e)
		{
			// Wired to ValueChanged and TextChanged of both DOB editors, so typing in either one
			// clears the warning.
			pictureBoxValidationDOBFrom.Visible = false;
			pictureBoxValidationDOBEnd.Visible = false;
			toolTipManager.HideToolTip();
		}

		/// <summary>
		/// Wired to AfterDropDown, AfterCloseUp and AfterExitEditMode of both editors, so opening
		/// the calendar, closing it or leaving the field also hides the warning.
		/// </summary>
		private void dateTimeEditorDOBStart_AfterDropDown(object sender, EventArgs e)
		{
			pictureBoxValidationDOBFrom.Visible = false;
			pictureBoxValidationDOBEnd.Visible = false;
			toolTipManager.HideToolTip();
		}

		#region Construction/Destruction

		public CommonPage()
		{
			// components
			InitializeComponent();
			// Hooks the Next validation for the page's whole lifetime.
			OnBeforeButtonPressed += CommonPage_OnBeforeButtonPressed;
			// Each icon gets its own bitmap converted from the same 16-pixel image.
			pictureBoxValidationDOBFrom.Image = ValnoLia.Documents.UI.Core.ImageHelper.GetImage16("Scanner_WrongItem").ToBitmap();
			pictureBoxValidationDOBEnd.Image = ValnoLia.Documents.UI.Core.ImageHelper.GetImage16("Scanner_WrongItem").ToBitmap();
		}

		/// <summary>
		/// Releases resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// components owns toolTipManager, which was created with this container, so
				// disposing it releases the tooltips.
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
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommonPage));
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("The end of the DOB interval must be more or equal than the start of the interval.", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("The end of the DOB interval must be more or equal than the start of the interval.", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			this.optionSetAccountType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.labelAccountType = new Infragistics.Win.Misc.UltraLabel();
			this.dateTimeEditorDOBStart = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.labelDOBStart = new Infragistics.Win.Misc.UltraLabel();
			this.dateTimeEditorDOBEnd = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.labelMartialStatus = new Infragistics.Win.Misc.UltraLabel();
			this.optionSetMartial = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.labelKids = new Infragistics.Win.Misc.UltraLabel();
			this.optionSetKids = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.panelPersonal = new System.Windows.Forms.Panel();
			this.pictureBoxValidationDOBEnd = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.pictureBoxValidationDOBFrom = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.panelZips = new System.Windows.Forms.Panel();
			this.multiSelectZips = new ValnoLia.Client.CRM.FilterScreen.MultiSelectEditControl();
			this.labelZips = new Infragistics.Win.Misc.UltraLabel();
			this.panelStates = new System.Windows.Forms.Panel();
			this.multiSelectStates = new ValnoLia.Client.CRM.FilterScreen.MultiSelectFlowCheckControl();
			this.labelStates = new Infragistics.Win.Misc.UltraLabel();
			this.panelMisc = new System.Windows.Forms.Panel();
			this.dateTimeEditorLastSale = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.labelLastSaleDate = new Infragistics.Win.Misc.UltraLabel();
			this.labelLine = new Infragistics.Win.Misc.UltraLabel();
			this.panelSubCities = new System.Windows.Forms.Panel();
			this.multiSelectCities = new ValnoLia.Client.CRM.FilterScreen.MultiSelectEditControl();
			this.labelCities = new Infragistics.Win.Misc.UltraLabel();
			this.panelReferrals = new System.Windows.Forms.Panel();
			this.multiSelectReferrals = new ValnoLia.Client.CRM.FilterScreen.MultiSelectFlowCheckControl();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.panelStores = new System.Windows.Forms.Panel();
			this.multiSelectStores = new ValnoLia.Client.CRM.FilterScreen.MultiSelectLocationsControl();
			this.labelStores = new Infragistics.Win.Misc.UltraLabel();
			this.toolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
			((System.ComponentModel.ISupportInitialize)(this.optionSetAccountType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateTimeEditorDOBStart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateTimeEditorDOBEnd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.optionSetMartial)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.optionSetKids)).BeginInit();
			this.panelPersonal.SuspendLayout();
			this.tableLayoutPanel.SuspendLayout();
			this.panelZips.SuspendLayout();
			this.panelStates.SuspendLayout();
			this.panelMisc.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dateTimeEditorLastSale)).BeginInit();
			this.panelSubCities.SuspendLayout();
			this.panelReferrals.SuspendLayout();
			this.panelStores.SuspendLayout();
			this.SuspendLayout();
			// 
			// optionSetAccountType
			// 
			this.optionSetAccountType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.optionSetAccountType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			valueListItem1.DataValue = resources.GetObject("valueListItem1.DataValue");
			valueListItem1.DisplayText = "All";
			valueListItem2.DataValue = 0;
			valueListItem2.DisplayText = "Personal";
			valueListItem3.DataValue = 1;
			valueListItem3.DisplayText = "Business";
			this.optionSetAccountType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
			this.optionSetAccountType.Location = new System.Drawing.Point(105, 17);
			this.optionSetAccountType.Name = "optionSetAccountType";
			this.optionSetAccountType.Size = new System.Drawing.Size(165, 17);
			this.optionSetAccountType.TabIndex = 0;
			this.optionSetAccountType.ValueChanged += new System.EventHandler(this.optionSetAccountType_ValueChanged);
			// 
			// labelAccountType
			// 
			appearance10.TextHAlignAsString = "Right";
			this.labelAccountType.Appearance = appearance10;
			this.labelAccountType.Location = new System.Drawing.Point(6, 17);
			this.labelAccountType.Name = "labelAccountType";
			this.labelAccountType.Size = new System.Drawing.Size(91, 14);
			this.labelAccountType.TabIndex = 1;
			this.labelAccountType.Text = "Account &Type:";
			// 
			// dateTimeEditorDOBStart
			// 
			this.dateTimeEditorDOBStart.Location = new System.Drawing.Point(102, 47);
			this.dateTimeEditorDOBStart.Name = "dateTimeEditorDOBStart";
			this.dateTimeEditorDOBStart.Size = new System.Drawing.Size(85, 21);
			this.dateTimeEditorDOBStart.TabIndex = 4;
			this.dateTimeEditorDOBStart.ValueChanged += new System.EventHandler(this.dateTimeEditorDOBStart_ValueChanged);
			this.dateTimeEditorDOBStart.AfterDropDown += new System.EventHandler(this.dateTimeEditorDOBStart_AfterDropDown);
			this.dateTimeEditorDOBStart.AfterCloseUp += new System.EventHandler(this.dateTimeEditorDOBStart_AfterDropDown);
			this.dateTimeEditorDOBStart.AfterExitEditMode += new System.EventHandler(this.dateTimeEditorDOBStart_AfterDropDown);
			this.dateTimeEditorDOBStart.TextChanged += new System.EventHandler(this.dateTimeEditorDOBStart_ValueChanged);
			// 
			// labelDOBStart
			// 
			appearance11.TextHAlignAsString = "Right";
			this.labelDOBStart.Appearance = appearance11;
			this.labelDOBStart.Location = new System.Drawing.Point(3, 51);
			this.labelDOBStart.Name = "labelDOBStart";
			this.labelDOBStart.Size = new System.Drawing.Size(91, 14);
			this.labelDOBStart.TabIndex = 5;
			this.labelDOBStart.Text = "DOB:";
			// 
			// dateTimeEditorDOBEnd
			// 
			this.dateTimeEditorDOBEnd.Location = new System.Drawing.Point(218, 46);
			this.dateTimeEditorDOBEnd.Name = "dateTimeEditorDOBEnd";
			this.dateTimeEditorDOBEnd.Size = new System.Drawing.Size(83, 21);
			this.dateTimeEditorDOBEnd.TabIndex = 6;
			this.dateTimeEditorDOBEnd.ValueChanged += new System.EventHandler(this.dateTimeEditorDOBStart_ValueChanged);
			this.dateTimeEditorDOBEnd.AfterDropDown += new System.EventHandler(this.dateTimeEditorDOBStart_AfterDropDown);
			this.dateTimeEditorDOBEnd.AfterCloseUp += new System.EventHandler(this.dateTimeEditorDOBStart_AfterDropDown);
			this.dateTimeEditorDOBEnd.AfterExitEditMode += new System.EventHandler(this.dateTimeEditorDOBStart_AfterDropDown);
			this.dateTimeEditorDOBEnd.TextChanged += new System.EventHandler(this.dateTimeEditorDOBStart_ValueChanged);
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.Location = new System.Drawing.Point(201, 51);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(14, 14);
			this.ultraLabel2.TabIndex = 7;
			this.ultraLabel2.Text = "to";
			// 
			// labelMartialStatus
			// 
			appearance13.TextHAlignAsString = "Right";
			this.labelMartialStatus.Appearance = appearance13;
			this.labelMartialStatus.Location = new System.Drawing.Point(0, 1);
			this.labelMartialStatus.Name = "labelMartialStatus";
			this.labelMartialStatus.Size = new System.Drawing.Size(94, 14);
			this.labelMartialStatus.TabIndex = 9;
			this.labelMartialStatus.Text = "Martial &Status:";
			// 
			// optionSetMartial
			// 
			this.optionSetMartial.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.optionSetMartial.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			valueListItem4.DataValue = resources.GetObject("valueListItem4.DataValue");
			valueListItem4.DisplayText = "All";
			valueListItem5.DataValue = 0;
			valueListItem5.DisplayText = "Single";
			valueListItem6.DataValue = 1;
			valueListItem6.DisplayText = "Married";
			this.optionSetMartial.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5,
            valueListItem6});
			this.optionSetMartial.Location = new System.Drawing.Point(102, 1);
			this.optionSetMartial.Name = "optionSetMartial";
			this.optionSetMartial.Size = new System.Drawing.Size(207, 17);
			this.optionSetMartial.TabIndex = 8;
			// 
			// labelKids
			// 
			appearance14.TextHAlignAsString = "Right";
			this.labelKids.Appearance = appearance14;
			this.labelKids.Location = new System.Drawing.Point(3, 23);
			this.labelKids.Name = "labelKids";
			this.labelKids.Size = new System.Drawing.Size(91, 14);
			this.labelKids.TabIndex = 11;
			this.labelKids.Text = "&Kids:";
			// 
			// optionSetKids
			// 
			this.optionSetKids.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			valueListItem7.DataValue = resources.GetObject("valueListItem7.DataValue");
			valueListItem7.DisplayText = "All";
			valueListItem8.DataValue = 0;
			valueListItem8.DisplayText = "Yes";
			valueListItem9.DataValue = 1;
			valueListItem9.DisplayText = "No";
			this.optionSetKids.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem7,
            valueListItem8,
            valueListItem9});
			this.optionSetKids.Location = new System.Drawing.Point(102, 23);
			this.optionSetKids.Name = "optionSetKids";
			this.optionSetKids.Size = new System.Drawing.Size(195, 17);
			this.optionSetKids.TabIndex = 10;
			// 
			// panelPersonal
			// 
			this.panelPersonal.Controls.Add(this.pictureBoxValidationDOBEnd);
			this.panelPersonal.Controls.Add(this.pictureBoxValidationDOBFrom);
			this.panelPersonal.Controls.Add(this.dateTimeEditorDOBEnd);
			this.panelPersonal.Controls.Add(this.labelKids);
			this.panelPersonal.Controls.Add(this.dateTimeEditorDOBStart);
			this.panelPersonal.Controls.Add(this.optionSetKids);
			this.panelPersonal.Controls.Add(this.labelDOBStart);
			this.panelPersonal.Controls.Add(this.labelMartialStatus);
			this.panelPersonal.Controls.Add(this.ultraLabel2);
			this.panelPersonal.Controls.Add(this.optionSetMartial);
			this.panelPersonal.Location = new System.Drawing.Point(3, 37);
			this.panelPersonal.Name = "panelPersonal";
			this.panelPersonal.Size = new System.Drawing.Size(312, 71);
			this.panelPersonal.TabIndex = 12;
			// 
			// pictureBoxValidationDOBEnd
			//
			this.pictureBoxValidationDOBEnd.BorderShadowColor = System.Drawing.Color.Empty;
			this.pictureBoxValidationDOBEnd.Location = new System.Drawing.Point(309, 48);
			this.pictureBoxValidationDOBEnd.Name = "pictureBoxValidationDOBEnd";
			this.pictureBoxValidationDOBEnd.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxValidationDOBEnd.TabIndex = 15;
			ultraToolTipInfo2.ToolTipText = "The end of the DOB interval must be more or equal than the start of the interval.";
			this.toolTipManager.SetUltraToolTip(this.pictureBoxValidationDOBEnd, ultraToolTipInfo2);
			this.pictureBoxValidationDOBEnd.Visible = false;
			// 
			// pictureBoxValidationDOBFrom
			//
			this.pictureBoxValidationDOBFrom.BorderShadowColor = System.Drawing.Color.Empty;
			this.pictureBoxValidationDOBFrom.Location = new System.Drawing.Point(188, 47);
			this.pictureBoxValidationDOBFrom.Name = "pictureBoxValidationDOBFrom";
			this.pictureBoxValidationDOBFrom.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxValidationDOBFrom.TabIndex = 14;
			ultraToolTipInfo1.ToolTipText = "The end of the DOB interval must be more or equal than the start of the interval.";
			this.toolTipManager.SetUltraToolTip(this.pictureBoxValidationDOBFrom, ultraToolTipInfo1);
			this.pictureBoxValidationDOBFrom.Visible = false;
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.ColumnCount = 4;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanel.Controls.Add(this.panelZips, 3, 1);
			this.tableLayoutPanel.Controls.Add(this.panelStates, 1, 0);
			this.tableLayoutPanel.Controls.Add(this.panelMisc, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.panelSubCities, 3, 0);
			this.tableLayoutPanel.Controls.Add(this.panelReferrals, 0, 1);
			this.tableLayoutPanel.Controls.Add(this.panelStores, 2, 0);
			this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 2;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel.Size = new System.Drawing.Size(806, 350);
			this.tableLayoutPanel.TabIndex = 13;
			// 
			// panelZips
			// 
			this.panelZips.Controls.Add(this.multiSelectZips);
			this.panelZips.Controls.Add(this.labelZips);
			this.panelZips.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelZips.Location = new System.Drawing.Point(644, 175);
			this.panelZips.Margin = new System.Windows.Forms.Padding(0);
			this.panelZips.Name = "panelZips";
			this.panelZips.Size = new System.Drawing.Size(162, 175);
			this.panelZips.TabIndex = 27;
			// 
			// multiSelectZips
			// 
			this.multiSelectZips.Dock = System.Windows.Forms.DockStyle.Fill;
			this.multiSelectZips.Location = new System.Drawing.Point(0, 14);
			this.multiSelectZips.MaskInput = "";
			this.multiSelectZips.Name = "multiSelectZips";
			this.multiSelectZips.Size = new System.Drawing.Size(162, 161);
			this.multiSelectZips.TabIndex = 17;
			// 
			// labelZips
			// 
			this.labelZips.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelZips.Location = new System.Drawing.Point(0, 0);
			this.labelZips.Name = "labelZips";
			this.labelZips.Size = new System.Drawing.Size(162, 14);
			this.labelZips.TabIndex = 16;
			this.labelZips.Text = "Customer &Zips:";
			// 
			// panelStates
			// 
			this.panelStates.Controls.Add(this.multiSelectStates);
			this.panelStates.Controls.Add(this.labelStates);
			this.panelStates.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelStates.Location = new System.Drawing.Point(285, 3);
			this.panelStates.Name = "panelStates";
			this.tableLayoutPanel.SetRowSpan(this.panelStates, 2);
			this.panelStates.Size = new System.Drawing.Size(155, 344);
			this.panelStates.TabIndex = 26;
			// 
			// multiSelectStates
			// 
			this.multiSelectStates.Dock = System.Windows.Forms.DockStyle.Fill;
			this.multiSelectStates.Location = new System.Drawing.Point(0, 14);
			this.multiSelectStates.Name = "multiSelectStates";
			this.multiSelectStates.Size = new System.Drawing.Size(155, 330);
			this.multiSelectStates.TabIndex = 14;
			// 
			// labelStates
			// 
			this.labelStates.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelStates.Location = new System.Drawing.Point(0, 0);
			this.labelStates.Name = "labelStates";
			this.labelStates.Size = new System.Drawing.Size(155, 14);
			this.labelStates.TabIndex = 15;
			this.labelStates.Text = "&States:";
			// 
			// panelMisc
			// 
			this.panelMisc.Controls.Add(this.dateTimeEditorLastSale);
			this.panelMisc.Controls.Add(this.labelLastSaleDate);
			this.panelMisc.Controls.Add(this.labelLine);
			this.panelMisc.Controls.Add(this.panelPersonal);
			this.panelMisc.Controls.Add(this.optionSetAccountType);
			this.panelMisc.Controls.Add(this.labelAccountType);
			this.panelMisc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMisc.Location = new System.Drawing.Point(3, 3);
			this.panelMisc.Name = "panelMisc";
			this.panelMisc.Size = new System.Drawing.Size(276, 169);
			this.panelMisc.TabIndex = 14;
			// 
			// dateTimeEditorLastSale
			// 
			this.dateTimeEditorLastSale.Location = new System.Drawing.Point(129, 111);
			this.dateTimeEditorLastSale.Name = "dateTimeEditorLastSale";
			this.dateTimeEditorLastSale.Size = new System.Drawing.Size(85, 21);
			this.dateTimeEditorLastSale.TabIndex = 14;
			// 
			// labelLastSaleDate
			// 
			appearance12.TextHAlignAsString = "Right";
			this.labelLastSaleDate.Appearance = appearance12;
			this.labelLastSaleDate.Location = new System.Drawing.Point(1, 114);
			this.labelLastSaleDate.Name = "labelLastSaleDate";
			this.labelLastSaleDate.Size = new System.Drawing.Size(122, 14);
			this.labelLastSaleDate.TabIndex = 15;
			this.labelLastSaleDate.Text = "Last Sale Date:";
			// 
			// labelLine
			// 
			this.labelLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			this.labelLine.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.labelLine.Location = new System.Drawing.Point(0, 167);
			this.labelLine.Name = "labelLine";
			this.labelLine.Size = new System.Drawing.Size(276, 2);
			this.labelLine.TabIndex = 13;
			// 
			// panelSubCities
			// 
			this.panelSubCities.Controls.Add(this.multiSelectCities);
			this.panelSubCities.Controls.Add(this.labelCities);
			this.panelSubCities.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelSubCities.Location = new System.Drawing.Point(644, 0);
			this.panelSubCities.Margin = new System.Windows.Forms.Padding(0);
			this.panelSubCities.Name = "panelSubCities";
			this.panelSubCities.Size = new System.Drawing.Size(162, 175);
			this.panelSubCities.TabIndex = 17;
			// 
			// multiSelectCities
			// 
			this.multiSelectCities.Dock = System.Windows.Forms.DockStyle.Fill;
			this.multiSelectCities.Location = new System.Drawing.Point(0, 14);
			this.multiSelectCities.MaskInput = "";
			this.multiSelectCities.Name = "multiSelectCities";
			this.multiSelectCities.Size = new System.Drawing.Size(162, 161);
			this.multiSelectCities.TabIndex = 17;
			// 
			// labelCities
			// 
			this.labelCities.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelCities.Location = new System.Drawing.Point(0, 0);
			this.labelCities.Name = "labelCities";
			this.labelCities.Size = new System.Drawing.Size(162, 14);
			this.labelCities.TabIndex = 16;
			this.labelCities.Text = "&Cities:";
			// 
			// panelReferrals
			// 
			this.panelReferrals.Controls.Add(this.multiSelectReferrals);
			this.panelReferrals.Controls.Add(this.ultraLabel1);
			this.panelReferrals.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelReferrals.Location = new System.Drawing.Point(3, 178);
			this.panelReferrals.Name = "panelReferrals";
			this.panelReferrals.Size = new System.Drawing.Size(276, 169);
			this.panelReferrals.TabIndex = 24;
			// 
			// multiSelectReferrals
			// 
			this.multiSelectReferrals.Dock = System.Windows.Forms.DockStyle.Fill;
			this.multiSelectReferrals.Location = new System.Drawing.Point(0, 14);
			this.multiSelectReferrals.Name = "multiSelectReferrals";
			this.multiSelectReferrals.Size = new System.Drawing.Size(276, 155);
			this.multiSelectReferrals.TabIndex = 14;
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraLabel1.Location = new System.Drawing.Point(0, 0);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(276, 14);
			this.ultraLabel1.TabIndex = 15;
			this.ultraLabel1.Text = "&Referrals:";
			// 
			// panelStores
			// 
			this.panelStores.Controls.Add(this.multiSelectStores);
			this.panelStores.Controls.Add(this.labelStores);
			this.panelStores.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelStores.Location = new System.Drawing.Point(446, 3);
			this.panelStores.Name = "panelStores";
			this.tableLayoutPanel.SetRowSpan(this.panelStores, 2);
			this.panelStores.Size = new System.Drawing.Size(195, 344);
			this.panelStores.TabIndex = 28;
			// 
			// multiSelectStores
			// 
			this.multiSelectStores.Dock = System.Windows.Forms.DockStyle.Fill;
			this.multiSelectStores.Location = new System.Drawing.Point(0, 14);
			this.multiSelectStores.Name = "multiSelectStores";
			this.multiSelectStores.Size = new System.Drawing.Size(195, 330);
			this.multiSelectStores.TabIndex = 14;
			// 
			// labelStores
			// 
			this.labelStores.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelStores.Location = new System.Drawing.Point(0, 0);
			this.labelStores.Name = "labelStores";
			this.labelStores.Size = new System.Drawing.Size(195, 14);
			this.labelStores.TabIndex = 15;
			this.labelStores.Text = "&Stores:";
			// 
			// toolTipManager
			// 
			this.toolTipManager.ContainingControl = this;
			this.toolTipManager.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Standard;
			// 
			// CommonPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel);
			this.Key = "Common";
			this.Name = "CommonPage";
			this.Size = new System.Drawing.Size(806, 350);
			((System.ComponentModel.ISupportInitialize)(this.optionSetAccountType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateTimeEditorDOBStart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateTimeEditorDOBEnd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.optionSetMartial)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.optionSetKids)).EndInit();
			this.panelPersonal.ResumeLayout(false);
			this.panelPersonal.PerformLayout();
			this.tableLayoutPanel.ResumeLayout(false);
			this.panelZips.ResumeLayout(false);
			this.panelStates.ResumeLayout(false);
			this.panelMisc.ResumeLayout(false);
			this.panelMisc.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dateTimeEditorLastSale)).EndInit();
			this.panelSubCities.ResumeLayout(false);
			this.panelReferrals.ResumeLayout(false);
			this.panelStores.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
