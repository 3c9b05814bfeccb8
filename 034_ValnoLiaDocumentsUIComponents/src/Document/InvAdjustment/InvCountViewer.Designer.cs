using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Controls;
using ValnoLia.Documents.UI.Dictionaries;
using Infragistics.Win.UltraWinToolbars;


namespace ValnoLia.Documents.UI.Components.Document.InvAdjustment
{
	partial class InvCountViewer
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
		    if (disposing && (components != null))
		    {
		        components.Dispose();
		    }
		    base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
		    this.mainToolbarControl = new ValnoLia.Documents.UI.Components.Document.Control.MainToolbarControl();
		    this.sectionLabelControl = new ValnoLia.Documents.UI.Components.Document.Control.SectionLabelControl();
		    this.panelGeneralHeader = new System.Windows.Forms.Panel();
		    this.panelBill = new System.Windows.Forms.Panel();
		    this.labelDateDue = new Infragistics.Win.Misc.UltraLabel();
		    this.panel1 = new System.Windows.Forms.Panel();
		    this.edDescription = new System.Windows.Forms.TextBox();
		    this.lbDescription = new System.Windows.Forms.Label();
		    this.docNumStaticControl = new ValnoLia.Documents.UI.Controls.DocNumStaticControl();
		    this.editorControlTitle = new ValnoLia.Documents.UI.Controls.EditorControl();
		    this.labelTitle = new Infragistics.Win.Misc.UltraLabel();
		    this.dictionaryComboControlReconciliationType = new ValnoLia.Documents.UI.Controls.DictionaryComboControl();
		    this.dictionaryComboControLocation = new ValnoLia.Documents.UI.Controls.DictionaryComboControlEx();
		    this.editorControlAssignedTo = new ValnoLia.Documents.UI.Controls.EditorControl();
		    this.editorControlEndDate = new ValnoLia.Documents.UI.Controls.DateTimeControl();
		    this.LabelEndDate = new Infragistics.Win.Misc.UltraLabel();
		    this.labelLocation = new Infragistics.Win.Misc.UltraLabel();
		    this.labelReconciliationType = new Infragistics.Win.Misc.UltraLabel();
		    this.labelShipCost = new Infragistics.Win.Misc.UltraLabel();
		    this.editorControlStartDate = new ValnoLia.Documents.UI.Controls.DateTimeControl();
		    this.labeStartDate = new Infragistics.Win.Misc.UltraLabel();
		    this.editorControlDocNum = new ValnoLia.Documents.UI.Controls.DocNumberEditor();
		    this.detailsGridControl = new ValnoLia.Documents.UI.Components.Document.Control.Grid.DetailsGridControl();
		    this.totalLabelControl = new ValnoLia.Documents.UI.Components.Document.Control.TotalLabelControl();
		    this.txtQuickLookup = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
		    this.panel1.SuspendLayout();
		    ((System.ComponentModel.ISupportInitialize)(this.txtQuickLookup)).BeginInit();
		    this.SuspendLayout();
		    // 
		    // mainToolbarControl
		    // 
		    this.mainToolbarControl.AllowChangeStatus = true;
		    this.mainToolbarControl.BackTotalQuantity = 0;
		    this.mainToolbarControl.Dirty = true;
		    this.mainToolbarControl.Dock = System.Windows.Forms.DockStyle.Top;
		    this.mainToolbarControl.DocumentStatusID = 0;
		    this.mainToolbarControl.Location = new System.Drawing.Point(0, 0);
		    this.mainToolbarControl.Name = "mainToolbarControl";
		    this.mainToolbarControl.Saveable = true;
		    this.mainToolbarControl.SaveableDraft = true;
		    this.mainToolbarControl.Size = new System.Drawing.Size(950, 30);
		    this.mainToolbarControl.TabIndex = 1;
		    this.mainToolbarControl.TabStop = false;
		    this.mainToolbarControl.Value = null;
		    this.mainToolbarControl.Voidable = true;
		    // 
		    // sectionLabelControl
		    // 
		    this.sectionLabelControl.CreatedTS = new System.DateTime(2006, 11, 3, 0, 0, 0, 0);
		    this.sectionLabelControl.CreatedUser = -1;
		    this.sectionLabelControl.Dock = System.Windows.Forms.DockStyle.Top;
		    this.sectionLabelControl.DocumentStatus = 0;
		    this.sectionLabelControl.Location = new System.Drawing.Point(0, 30);
		    this.sectionLabelControl.Name = "sectionLabelControl";
		    this.sectionLabelControl.Size = new System.Drawing.Size(950, 30);
		    this.sectionLabelControl.TabIndex = 2;
		    this.sectionLabelControl.TabStop = false;
		    this.sectionLabelControl.Value = null;
		    // 
		    // panelGeneralHeader
		    // 
		    this.panelGeneralHeader.Location = new System.Drawing.Point(0, 0);
		    this.panelGeneralHeader.Name = "panelGeneralHeader";
		    this.panelGeneralHeader.Size = new System.Drawing.Size(200, 100);
		    this.panelGeneralHeader.TabIndex = 0;
		    // 
		    // panelBill
		    // 
		    this.panelBill.Location = new System.Drawing.Point(0, 0);
		    this.panelBill.Name = "panelBill";
		    this.panelBill.Size = new System.Drawing.Size(200, 100);
		    this.panelBill.TabIndex = 0;
		    // 
		    // labelDateDue
		    // 
		    this.labelDateDue.Location = new System.Drawing.Point(0, 0);
		    this.labelDateDue.Name = "labelDateDue";
		    this.labelDateDue.Size = new System.Drawing.Size(100, 23);
		    this.labelDateDue.TabIndex = 0;
		    // 
		    // panel1
		    // 
		    this.panel1.Controls.Add(this.edDescription);
		    this.panel1.Controls.Add(this.lbDescription);
		    this.panel1.Controls.Add(this.docNumStaticControl);
		    this.panel1.Controls.Add(this.editorControlTitle);
		    this.panel1.Controls.Add(this.labelTitle);
		    this.panel1.Controls.Add(this.dictionaryComboControlReconciliationType);
		    this.panel1.Controls.Add(this.dictionaryComboControLocation);
		    this.panel1.Controls.Add(this.editorControlAssignedTo);
		    this.panel1.Controls.Add(this.editorControlEndDate);
		    this.panel1.Controls.Add(this.LabelEndDate);
		    this.panel1.Controls.Add(this.labelLocation);
		    this.panel1.Controls.Add(this.labelReconciliationType);
		    this.panel1.Controls.Add(this.labelShipCost);
		    this.panel1.Controls.Add(this.editorControlStartDate);
		    this.panel1.Controls.Add(this.labeStartDate);
		    this.panel1.Controls.Add(this.editorControlDocNum);
		    this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
		    this.panel1.Location = new System.Drawing.Point(0, 60);
		    this.panel1.Name = "panel1";
		    this.panel1.Size = new System.Drawing.Size(950, 78);
		    this.panel1.TabIndex = 3;
		    this.panel1.TabStop = true;
		    this.panel1.DoubleClick += new System.EventHandler(this.panel1_DoubleClick);
		    // 
		    // edDescription
		    // 
		    this.edDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
		            | System.Windows.Forms.AnchorStyles.Right)));
		    this.edDescription.Location = new System.Drawing.Point(639, 13);
		    this.edDescription.Multiline = true;
		    this.edDescription.Name = "edDescription";
		    this.edDescription.ReadOnly = true;
		    this.edDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
		    this.edDescription.Size = new System.Drawing.Size(298, 47);
		    this.edDescription.TabIndex = 15;
		    // 
		    // lbDescription
		    // 
		    this.lbDescription.AutoSize = true;
		    this.lbDescription.Location = new System.Drawing.Point(573, 16);
		    this.lbDescription.Name = "lbDescription";
		    this.lbDescription.Size = new System.Drawing.Size(60, 13);
		    this.lbDescription.TabIndex = 14;
		    this.lbDescription.Text = "Description";
		    // 
		    // docNumStaticControl
		    // 
		    this.docNumStaticControl.BindingMember = "DocumentTypeID";
		    this.docNumStaticControl.Location = new System.Drawing.Point(16, 12);
		    this.docNumStaticControl.Name = "docNumStaticControl";
		    this.docNumStaticControl.RightAligned = false;
		    this.docNumStaticControl.Size = new System.Drawing.Size(86, 21);
		    this.docNumStaticControl.TabIndex = 0;
		    this.docNumStaticControl.Value = null;
		    // 
		    // editorControlTitle
		    // 
		    this.editorControlTitle.BindingMember = "Title";
		    this.editorControlTitle.Location = new System.Drawing.Point(108, 39);
		    this.editorControlTitle.Name = "editorControlTitle";
		    this.editorControlTitle.RightAligned = false;
		    this.editorControlTitle.Size = new System.Drawing.Size(458, 21);
		    this.editorControlTitle.TabIndex = 3;
		    this.editorControlTitle.Value = null;
		    // 
		    // labelTitle
		    // 
		    this.labelTitle.Location = new System.Drawing.Point(16, 42);
		    this.labelTitle.Name = "labelTitle";
		    this.labelTitle.Size = new System.Drawing.Size(86, 14);
		    this.labelTitle.TabIndex = 2;
		    this.labelTitle.Text = "&Title";
		    // 
		    // dictionaryComboControlReconciliationType
		    // 
		    this.dictionaryComboControlReconciliationType.BindingMember = "ReconciliationType";
		    this.dictionaryComboControlReconciliationType.DataSource = null;
		    this.dictionaryComboControlReconciliationType.DictionaryName = "ReconciliationTypes";
		    this.dictionaryComboControlReconciliationType.DisplayMember = "Name";
		    this.dictionaryComboControlReconciliationType.EmptyCaption = null;
		    this.dictionaryComboControlReconciliationType.Location = new System.Drawing.Point(410, 39);
		    this.dictionaryComboControlReconciliationType.Name = "dictionaryComboControlReconciliationType";
		    this.dictionaryComboControlReconciliationType.SelectedIndex = -1;
		    this.dictionaryComboControlReconciliationType.Size = new System.Drawing.Size(157, 21);
		    this.dictionaryComboControlReconciliationType.TabIndex = 7;
		    this.dictionaryComboControlReconciliationType.Value = null;
		    this.dictionaryComboControlReconciliationType.ValueMember = "LastVersionID";
		    this.dictionaryComboControlReconciliationType.ValuePropertyMemberName = "InventoryMethodName";
		    this.dictionaryComboControlReconciliationType.Visible = false;
		    // 
		    // dictionaryComboControLocation
		    // 
		    this.dictionaryComboControLocation.BindingMember = "SenderID";
		    this.dictionaryComboControLocation.DataSource = null;
		    this.dictionaryComboControLocation.DictionaryName = "Stores";
		    this.dictionaryComboControLocation.DisplayMember = "Name";
		    this.dictionaryComboControLocation.DropDownListWidth = 157;
		    this.dictionaryComboControLocation.EmptyCaption = null;
		    this.dictionaryComboControLocation.Location = new System.Drawing.Point(340, 12);
		    this.dictionaryComboControLocation.Name = "dictionaryComboControLocation";
		    this.dictionaryComboControLocation.SelectedIndex = -1;
		    this.dictionaryComboControLocation.Size = new System.Drawing.Size(226, 21);
		    this.dictionaryComboControLocation.TabIndex = 5;
		    this.dictionaryComboControLocation.Value = null;
		    this.dictionaryComboControLocation.ValueMember = "LastVersionID";
		    this.dictionaryComboControLocation.ValuePropertyMemberName = "SenderName";
		    // 
		    // editorControlAssignedTo
		    // 
		    this.editorControlAssignedTo.BindingMember = "CreatedUserName";
		    this.editorControlAssignedTo.Location = new System.Drawing.Point(920, 35);
		    this.editorControlAssignedTo.Name = "editorControlAssignedTo";
		    this.editorControlAssignedTo.Size = new System.Drawing.Size(17, 21);
		    this.editorControlAssignedTo.TabIndex = 13;
		    this.editorControlAssignedTo.TabStop = false;
		    this.editorControlAssignedTo.Value = null;
		    this.editorControlAssignedTo.Visible = false;
		    // 
		    // editorControlEndDate
		    // 
		    this.editorControlEndDate.BindingMember = "EndDateTime";
		    this.editorControlEndDate.Location = new System.Drawing.Point(907, 10);
		    this.editorControlEndDate.Name = "editorControlEndDate";
		    this.editorControlEndDate.Size = new System.Drawing.Size(30, 21);
		    this.editorControlEndDate.TabIndex = 11;
		    this.editorControlEndDate.TabStop = false;
		    this.editorControlEndDate.Value = null;
		    // 
		    // LabelEndDate
		    // 
		    this.LabelEndDate.Location = new System.Drawing.Point(803, 12);
		    this.LabelEndDate.Name = "LabelEndDate";
		    this.LabelEndDate.Size = new System.Drawing.Size(110, 14);
		    this.LabelEndDate.TabIndex = 10;
		    this.LabelEndDate.Text = "&End Date and Time";
		    // 
		    // labelLocation
		    // 
		    this.labelLocation.Location = new System.Drawing.Point(246, 16);
		    this.labelLocation.Name = "labelLocation";
		    this.labelLocation.Size = new System.Drawing.Size(88, 14);
		    this.labelLocation.TabIndex = 4;
		    this.labelLocation.Text = "&Store";
		    // 
		    // labelReconciliationType
		    // 
		    this.labelReconciliationType.Location = new System.Drawing.Point(296, 41);
		    this.labelReconciliationType.Name = "labelReconciliationType";
		    this.labelReconciliationType.Size = new System.Drawing.Size(108, 14);
		    this.labelReconciliationType.TabIndex = 6;
		    this.labelReconciliationType.Text = "&Reconciliation Type";
		    this.labelReconciliationType.Visible = false;
		    // 
		    // labelShipCost
		    // 
		    this.labelShipCost.Location = new System.Drawing.Point(846, 37);
		    this.labelShipCost.Name = "labelShipCost";
		    this.labelShipCost.Size = new System.Drawing.Size(75, 14);
		    this.labelShipCost.TabIndex = 12;
		    this.labelShipCost.Text = "&Assigned To";
		    this.labelShipCost.Visible = false;
		    // 
		    // editorControlStartDate
		    // 
		    this.editorControlStartDate.BindingMember = "StartDateTime";
		    this.editorControlStartDate.Location = new System.Drawing.Point(803, 35);
		    this.editorControlStartDate.Name = "editorControlStartDate";
		    this.editorControlStartDate.Size = new System.Drawing.Size(30, 21);
		    this.editorControlStartDate.TabIndex = 9;
		    this.editorControlStartDate.Value = null;
		    this.editorControlStartDate.Visible = false;
		    // 
		    // labeStartDate
		    // 
		    this.labeStartDate.Location = new System.Drawing.Point(838, 57);
		    this.labeStartDate.Name = "labeStartDate";
		    this.labeStartDate.Size = new System.Drawing.Size(75, 14);
		    this.labeStartDate.TabIndex = 8;
		    this.labeStartDate.Text = "&Date";
		    this.labeStartDate.Visible = false;
		    // 
		    // editorControlDocNum
		    // 
		    this.editorControlDocNum.BindingMember = "DocumentNumber";
		    this.editorControlDocNum.Location = new System.Drawing.Point(108, 12);
		    this.editorControlDocNum.Name = "editorControlDocNum";
		    this.editorControlDocNum.Size = new System.Drawing.Size(132, 21);
		    this.editorControlDocNum.TabIndex = 1;
		    this.editorControlDocNum.Value = null;
		    // 
		    // detailsGridControl
		    // 
		    this.detailsGridControl.BindingMember = "Details";
		    this.detailsGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
		    this.detailsGridControl.GridClassName = "ValnoLia.Documents.UI.Components.Document.Control.Grid.InvCountGrid,ValnoLia.Documen" +
		        "ts.UI";
		    this.detailsGridControl.Location = new System.Drawing.Point(0, 138);
		    this.detailsGridControl.Name = "detailsGridControl";
		    this.detailsGridControl.Size = new System.Drawing.Size(950, 339);
		    this.detailsGridControl.TabIndex = 4;
		    this.detailsGridControl.Value = null;
		    // 
		    // totalLabelControl
		    // 
		    this.totalLabelControl.AddionalAmountDataMember = "TermDiscount";
		    this.totalLabelControl.AdditionalAmount = new decimal(new int[] {
		            0,
		            0,
		            0,
		            0});
		    this.totalLabelControl.AdditionalAmountCaption = "Bill Due Amount";
		    this.totalLabelControl.Dock = System.Windows.Forms.DockStyle.Bottom;
		    this.totalLabelControl.Location = new System.Drawing.Point(0, 477);
		    this.totalLabelControl.Name = "totalLabelControl";
		    this.totalLabelControl.SalesTax = new decimal(new int[] {
		            0,
		            0,
		            0,
		            0});
		    this.totalLabelControl.ShippingCost = new decimal(new int[] {
		            0,
		            0,
		            0,
		            0});
		    this.totalLabelControl.ShowSalesTax = false;
		    this.totalLabelControl.ShowTopLine = false;
		    this.totalLabelControl.Size = new System.Drawing.Size(950, 63);
		    this.totalLabelControl.SubTotal = new decimal(new int[] {
		            0,
		            0,
		            0,
		            0});
		    this.totalLabelControl.TabIndex = 5;
		    this.totalLabelControl.TabStop = false;
		    this.totalLabelControl.TotalAmount = new decimal(new int[] {
		            0,
		            0,
		            0,
		            0});
		    this.totalLabelControl.TotalRestockingFee = new decimal(new int[] {
		            0,
		            0,
		            0,
		            0});
		    this.totalLabelControl.Value = null;
		    this.totalLabelControl.Visible = false;
		    // 
		    // txtQuickLookup
		    // 
		    Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
		    Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
		    appearance1.Image = global::ValnoLia.Documents.UI.Properties.Resources.LookupIcon;
		    appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
		    appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
		    editorButton1.Appearance = appearance1;
		    this.txtQuickLookup.ButtonsRight.Add(editorButton1);
		    this.txtQuickLookup.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
		    this.txtQuickLookup.Location = new System.Drawing.Point(408, 260);
		    this.txtQuickLookup.Name = "txtQuickLookup";
		    this.txtQuickLookup.NullText = "<Scan product here>";
		    Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
		    appearance2.ForeColor = System.Drawing.Color.Gray;
		    this.txtQuickLookup.NullTextAppearance = appearance2;
		    this.txtQuickLookup.Size = new System.Drawing.Size(148, 21);
		    this.txtQuickLookup.TabIndex = 24;
		    this.txtQuickLookup.Visible = false;
		    this.txtQuickLookup.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtQuickLookup_EditorButtonClick);
		    // 
		    // InvCountViewer
		    // 
		    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    this.Controls.Add(this.txtQuickLookup);
		    this.Controls.Add(this.detailsGridControl);
		    this.Controls.Add(this.totalLabelControl);
		    this.Controls.Add(this.panel1);
		    this.Controls.Add(this.sectionLabelControl);
		    this.Controls.Add(this.mainToolbarControl);
		    this.MinimumSize = new System.Drawing.Size(950, 540);
		    this.Name = "InvCountViewer";
		    this.Size = new System.Drawing.Size(950, 540);
		    this.panel1.ResumeLayout(false);
		    this.panel1.PerformLayout();
		    ((System.ComponentModel.ISupportInitialize)(this.txtQuickLookup)).EndInit();
		    this.ResumeLayout(false);
		    this.PerformLayout();

		}
		#endregion

		private ValnoLia.Documents.UI.Components.Document.Control.MainToolbarControl mainToolbarControl;
		private ValnoLia.Documents.UI.Components.Document.Control.SectionLabelControl sectionLabelControl;
		private System.Windows.Forms.Panel panelGeneralHeader;
		private System.Windows.Forms.Panel panelBill;
		private Infragistics.Win.Misc.UltraLabel labelDateDue;
		private System.Windows.Forms.Panel panel1;
		private Infragistics.Win.Misc.UltraLabel labelLocation;
		private Infragistics.Win.Misc.UltraLabel labelReconciliationType;
		private Infragistics.Win.Misc.UltraLabel labelShipCost;
		private ValnoLia.Documents.UI.Controls.DateTimeControl editorControlStartDate;
		private Infragistics.Win.Misc.UltraLabel labeStartDate;
		private ValnoLia.Documents.UI.Controls.DocNumberEditor editorControlDocNum;
		private ValnoLia.Documents.UI.Components.Document.Control.Grid.DetailsGridControl detailsGridControl;
		private ValnoLia.Documents.UI.Components.Document.Control.TotalLabelControl totalLabelControl;
		private ValnoLia.Documents.UI.Controls.DateTimeControl editorControlEndDate;
		private Infragistics.Win.Misc.UltraLabel LabelEndDate;
		private ValnoLia.Documents.UI.Controls.EditorControl editorControlAssignedTo;
		private ValnoLia.Documents.UI.Controls.DictionaryComboControlEx dictionaryComboControLocation;
		private ValnoLia.Documents.UI.Controls.DictionaryComboControl dictionaryComboControlReconciliationType;
		private ValnoLia.Documents.UI.Controls.EditorControl editorControlTitle;
		private Infragistics.Win.Misc.UltraLabel labelTitle;
		private ValnoLia.Documents.UI.Controls.DocNumStaticControl docNumStaticControl;
		private System.Windows.Forms.TextBox edDescription;
		private System.Windows.Forms.Label lbDescription;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtQuickLookup;
	}
}
