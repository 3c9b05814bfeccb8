#region Using directives

using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolTip;

#endregion

namespace ValnoLia.Client.CRM.FilterScreen
{
  partial class CarrierScreenPage
  {
    #region Designer generated code

    private System.ComponentModel.IContainer components;
    private UltraLabel labelStores;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
    private System.Windows.Forms.Panel panelCarriers;
    private MultiSelectCarrierTreeControl multiSelectCarriers;
    private System.Windows.Forms.Panel panelPlanOptions;
    private MultiSelectFlowCarrierLinkedCheckControl multiSelectPlanOptions;
    private UltraLabel labelPlanOptions;
    private System.Windows.Forms.Panel panelTypes;
    private MultiSelectFlowFilteredCheckControl multiSelectTypes;
    private UltraLabel labelTypes;
    private System.Windows.Forms.Panel panelPlanCharacteristics;
    private MultiSelectFlowCheckControl multiSelectPlanCharacteristics;
    private UltraLabel ultraLabel1;
    private System.Windows.Forms.Panel panelPlanTerms;
    private MultiSelectFlowFilteredCheckControl multiSelectTerms;
    private UltraLabel labelTerms;
    private System.Windows.Forms.Panel panelDates;
    private UltraLabel labelContractEndTo;
    private UltraDateTimeEditor dateTimeContractEndDateTo;
    private UltraLabel labelContractEnd;
    private UltraDateTimeEditor dateTimeContractEndDateFrom;
    private UltraLabel labelContractStartDateTo;
    private UltraDateTimeEditor dateTimeContractStartDateTo;
    private UltraLabel labelContractStart;
    private UltraDateTimeEditor dateTimeContractStartDateFrom;
    private UltraPictureBox pictureBoxValidationEndFrom;
    private UltraToolTipManager toolTipManager;
    private UltraPictureBox pictureBoxValidationStartFrom;
    private UltraPictureBox pictureBoxValidationEndTo;
    private UltraPictureBox pictureBoxValidationStartTo;

    /// <summary>
    /// Clean up any resources being used.
    /// 
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("The end of the interval must be more or equal than the start of the interval.", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
      Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("The end of the interval must be more or equal than the start of the interval.", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
      Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("The end of the interval must be more or equal than the start of the interval.", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
      Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo4 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("The end of the interval must be more or equal than the start of the interval.", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
      this.labelStores = new Infragistics.Win.Misc.UltraLabel();
      this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.panelPlanOptions = new System.Windows.Forms.Panel();
      this.multiSelectPlanOptions = new ValnoLia.Client.CRM.FilterScreen.MultiSelectFlowCarrierLinkedCheckControl();
      this.labelPlanOptions = new Infragistics.Win.Misc.UltraLabel();
      this.panelCarriers = new System.Windows.Forms.Panel();
      this.multiSelectCarriers = new ValnoLia.Client.CRM.FilterScreen.MultiSelectCarrierTreeControl();
      this.panelPlanCharacteristics = new System.Windows.Forms.Panel();
      this.multiSelectPlanCharacteristics = new ValnoLia.Client.CRM.FilterScreen.MultiSelectFlowCheckControl();
      this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
      this.panelTypes = new System.Windows.Forms.Panel();
      this.multiSelectTypes = new ValnoLia.Client.CRM.FilterScreen.MultiSelectFlowFilteredCheckControl();
      this.labelTypes = new Infragistics.Win.Misc.UltraLabel();
      this.panelPlanTerms = new System.Windows.Forms.Panel();
      this.multiSelectTerms = new ValnoLia.Client.CRM.FilterScreen.MultiSelectFlowFilteredCheckControl();
      this.labelTerms = new Infragistics.Win.Misc.UltraLabel();
      this.panelDates = new System.Windows.Forms.Panel();
      this.pictureBoxValidationEndTo = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
      this.pictureBoxValidationStartTo = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
      this.pictureBoxValidationEndFrom = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
      this.pictureBoxValidationStartFrom = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
      this.labelContractEndTo = new Infragistics.Win.Misc.UltraLabel();
      this.dateTimeContractEndDateTo = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
      this.labelContractEnd = new Infragistics.Win.Misc.UltraLabel();
      this.dateTimeContractEndDateFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
      this.labelContractStartDateTo = new Infragistics.Win.Misc.UltraLabel();
      this.dateTimeContractStartDateTo = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
      this.labelContractStart = new Infragistics.Win.Misc.UltraLabel();
      this.dateTimeContractStartDateFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
      this.toolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
      this.tableLayoutPanel.SuspendLayout();
      this.panelPlanOptions.SuspendLayout();
      this.panelCarriers.SuspendLayout();
      this.panelPlanCharacteristics.SuspendLayout();
      this.panelTypes.SuspendLayout();
      this.panelPlanTerms.SuspendLayout();
      this.panelDates.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dateTimeContractEndDateTo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dateTimeContractEndDateFrom)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dateTimeContractStartDateTo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dateTimeContractStartDateFrom)).BeginInit();
      this.SuspendLayout();
      // 
      // labelStores
      // 
      this.labelStores.Dock = System.Windows.Forms.DockStyle.Top;
      this.labelStores.Location = new System.Drawing.Point(0, 0);
      this.labelStores.Name = "labelStores";
      this.labelStores.Size = new System.Drawing.Size(185, 14);
      this.labelStores.TabIndex = 15;
      this.labelStores.Text = "&Carriers:";
      // 
      // tableLayoutPanel
      // 
      this.tableLayoutPanel.ColumnCount = 4;
      this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
      this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
      this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
      this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
      this.tableLayoutPanel.Controls.Add(this.panelPlanOptions, 0, 0);
      this.tableLayoutPanel.Controls.Add(this.panelCarriers, 0, 0);
      this.tableLayoutPanel.Controls.Add(this.panelPlanCharacteristics, 2, 0);
      this.tableLayoutPanel.Controls.Add(this.panelTypes, 3, 0);
      this.tableLayoutPanel.Controls.Add(this.panelPlanTerms, 3, 1);
      this.tableLayoutPanel.Controls.Add(this.panelDates, 2, 2);
      this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel.Name = "tableLayoutPanel";
      this.tableLayoutPanel.RowCount = 3;
      this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
      this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
      this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
      this.tableLayoutPanel.Size = new System.Drawing.Size(767, 350);
      this.tableLayoutPanel.TabIndex = 16;
      // 
      // panelPlanOptions
      // 
      this.panelPlanOptions.Controls.Add(this.multiSelectPlanOptions);
      this.panelPlanOptions.Controls.Add(this.labelPlanOptions);
      this.panelPlanOptions.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelPlanOptions.Location = new System.Drawing.Point(194, 3);
      this.panelPlanOptions.Name = "panelPlanOptions";
      this.tableLayoutPanel.SetRowSpan(this.panelPlanOptions, 3);
      this.panelPlanOptions.Size = new System.Drawing.Size(185, 344);
      this.panelPlanOptions.TabIndex = 18;
      // 
      // multiSelectPlanOptions
      // 
      this.multiSelectPlanOptions.Dock = System.Windows.Forms.DockStyle.Fill;
      this.multiSelectPlanOptions.Location = new System.Drawing.Point(0, 14);
      this.multiSelectPlanOptions.Name = "multiSelectPlanOptions";
      this.multiSelectPlanOptions.Size = new System.Drawing.Size(185, 330);
      this.multiSelectPlanOptions.TabIndex = 14;
      // 
      // labelPlanOptions
      // 
      this.labelPlanOptions.Dock = System.Windows.Forms.DockStyle.Top;
      this.labelPlanOptions.Location = new System.Drawing.Point(0, 0);
      this.labelPlanOptions.Name = "labelPlanOptions";
      this.labelPlanOptions.Size = new System.Drawing.Size(185, 14);
      this.labelPlanOptions.TabIndex = 15;
      this.labelPlanOptions.Text = "Plan &Options:";
      // 
      // panelCarriers
      // 
      this.panelCarriers.Controls.Add(this.multiSelectCarriers);
      this.panelCarriers.Controls.Add(this.labelStores);
      this.panelCarriers.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelCarriers.Location = new System.Drawing.Point(3, 3);
      this.panelCarriers.Name = "panelCarriers";
      this.tableLayoutPanel.SetRowSpan(this.panelCarriers, 3);
      this.panelCarriers.Size = new System.Drawing.Size(185, 344);
      this.panelCarriers.TabIndex = 17;
      // 
      // multiSelectCarriers
      // 
      this.multiSelectCarriers.Dock = System.Windows.Forms.DockStyle.Fill;
      this.multiSelectCarriers.Location = new System.Drawing.Point(0, 14);
      this.multiSelectCarriers.Name = "multiSelectCarriers";
      this.multiSelectCarriers.Size = new System.Drawing.Size(185, 330);
      this.multiSelectCarriers.TabIndex = 14;
      // 
      // panelPlanCharacteristics
      // 
      this.panelPlanCharacteristics.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.panelPlanCharacteristics.Controls.Add(this.multiSelectPlanCharacteristics);
      this.panelPlanCharacteristics.Controls.Add(this.ultraLabel1);
      this.panelPlanCharacteristics.Location = new System.Drawing.Point(385, 3);
      this.panelPlanCharacteristics.Name = "panelPlanCharacteristics";
      this.tableLayoutPanel.SetRowSpan(this.panelPlanCharacteristics, 2);
      this.panelPlanCharacteristics.Size = new System.Drawing.Size(185, 274);
      this.panelPlanCharacteristics.TabIndex = 26;
      // 
      // multiSelectPlanCharacteristics
      // 
      this.multiSelectPlanCharacteristics.Dock = System.Windows.Forms.DockStyle.Fill;
      this.multiSelectPlanCharacteristics.Location = new System.Drawing.Point(0, 14);
      this.multiSelectPlanCharacteristics.Name = "multiSelectPlanCharacteristics";
      this.multiSelectPlanCharacteristics.Size = new System.Drawing.Size(185, 260);
      this.multiSelectPlanCharacteristics.TabIndex = 14;
      // 
      // ultraLabel1
      // 
      this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.ultraLabel1.Location = new System.Drawing.Point(0, 0);
      this.ultraLabel1.Name = "ultraLabel1";
      this.ultraLabel1.Size = new System.Drawing.Size(185, 14);
      this.ultraLabel1.TabIndex = 15;
      this.ultraLabel1.Text = "Plan &Characteristics:";
      // 
      // panelTypes
      // 
      this.panelTypes.Controls.Add(this.multiSelectTypes);
      this.panelTypes.Controls.Add(this.labelTypes);
      this.panelTypes.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelTypes.Location = new System.Drawing.Point(576, 3);
      this.panelTypes.Name = "panelTypes";
      this.panelTypes.Size = new System.Drawing.Size(188, 134);
      this.panelTypes.TabIndex = 24;
      // 
      // multiSelectTypes
      // 
      this.multiSelectTypes.Dock = System.Windows.Forms.DockStyle.Fill;
      this.multiSelectTypes.Location = new System.Drawing.Point(0, 14);
      this.multiSelectTypes.Name = "multiSelectTypes";
      this.multiSelectTypes.Size = new System.Drawing.Size(188, 120);
      this.multiSelectTypes.TabIndex = 14;
      // 
      // labelTypes
      // 
      this.labelTypes.Dock = System.Windows.Forms.DockStyle.Top;
      this.labelTypes.Location = new System.Drawing.Point(0, 0);
      this.labelTypes.Name = "labelTypes";
      this.labelTypes.Size = new System.Drawing.Size(188, 14);
      this.labelTypes.TabIndex = 15;
      this.labelTypes.Text = "Plan T&ypes:";
      // 
      // panelPlanTerms
      // 
      this.panelPlanTerms.Controls.Add(this.multiSelectTerms);
      this.panelPlanTerms.Controls.Add(this.labelTerms);
      this.panelPlanTerms.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelPlanTerms.Location = new System.Drawing.Point(576, 143);
      this.panelPlanTerms.Name = "panelPlanTerms";
      this.panelPlanTerms.Size = new System.Drawing.Size(188, 134);
      this.panelPlanTerms.TabIndex = 25;
      // 
      // multiSelectTerms
      // 
      this.multiSelectTerms.Dock = System.Windows.Forms.DockStyle.Fill;
      this.multiSelectTerms.Location = new System.Drawing.Point(0, 14);
      this.multiSelectTerms.Name = "multiSelectTerms";
      this.multiSelectTerms.Size = new System.Drawing.Size(188, 120);
      this.multiSelectTerms.TabIndex = 14;
      // 
      // labelTerms
      // 
      this.labelTerms.Dock = System.Windows.Forms.DockStyle.Top;
      this.labelTerms.Location = new System.Drawing.Point(0, 0);
      this.labelTerms.Name = "labelTerms";
      this.labelTerms.Size = new System.Drawing.Size(188, 14);
      this.labelTerms.TabIndex = 15;
      this.labelTerms.Text = "Plan &Terms:";
      // 
      // panelDates
      // 
      this.tableLayoutPanel.SetColumnSpan(this.panelDates, 2);
      this.panelDates.Controls.Add(this.pictureBoxValidationEndTo);
      this.panelDates.Controls.Add(this.pictureBoxValidationStartTo);
      this.panelDates.Controls.Add(this.pictureBoxValidationEndFrom);
      this.panelDates.Controls.Add(this.pictureBoxValidationStartFrom);
      this.panelDates.Controls.Add(this.labelContractEndTo);
      this.panelDates.Controls.Add(this.dateTimeContractEndDateTo);
      this.panelDates.Controls.Add(this.labelContractEnd);
      this.panelDates.Controls.Add(this.dateTimeContractEndDateFrom);
      this.panelDates.Controls.Add(this.labelContractStartDateTo);
      this.panelDates.Controls.Add(this.dateTimeContractStartDateTo);
      this.panelDates.Controls.Add(this.labelContractStart);
      this.panelDates.Controls.Add(this.dateTimeContractStartDateFrom);
      this.panelDates.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelDates.Location = new System.Drawing.Point(385, 283);
      this.panelDates.Name = "panelDates";
      this.panelDates.Size = new System.Drawing.Size(379, 64);
      this.panelDates.TabIndex = 27;
      // 
      // pictureBoxValidationEndTo
      // 
      this.pictureBoxValidationEndTo.BorderShadowColor = System.Drawing.Color.Empty;
      this.pictureBoxValidationEndTo.Location = new System.Drawing.Point(361, 27);
      this.pictureBoxValidationEndTo.Name = "pictureBoxValidationEndTo";
      this.pictureBoxValidationEndTo.Size = new System.Drawing.Size(16, 16);
      this.pictureBoxValidationEndTo.TabIndex = 18;
      ultraToolTipInfo1.ToolTipText = "The end of the interval must be more or equal than the start of the interval.";
      this.toolTipManager.SetUltraToolTip(this.pictureBoxValidationEndTo, ultraToolTipInfo1);
      this.pictureBoxValidationEndTo.Visible = false;
      // 
      // pictureBoxValidationStartTo
      // 
      this.pictureBoxValidationStartTo.BorderShadowColor = System.Drawing.Color.Empty;
      this.pictureBoxValidationStartTo.Location = new System.Drawing.Point(361, 1);
      this.pictureBoxValidationStartTo.Name = "pictureBoxValidationStartTo";
      this.pictureBoxValidationStartTo.Size = new System.Drawing.Size(16, 16);
      this.pictureBoxValidationStartTo.TabIndex = 17;
      ultraToolTipInfo2.ToolTipText = "The end of the interval must be more or equal than the start of the interval.";
      this.toolTipManager.SetUltraToolTip(this.pictureBoxValidationStartTo, ultraToolTipInfo2);
      this.pictureBoxValidationStartTo.Visible = false;
      // 
      // pictureBoxValidationEndFrom
      // 
      this.pictureBoxValidationEndFrom.BorderShadowColor = System.Drawing.Color.Empty;
      this.pictureBoxValidationEndFrom.Location = new System.Drawing.Point(242, 28);
      this.pictureBoxValidationEndFrom.Name = "pictureBoxValidationEndFrom";
      this.pictureBoxValidationEndFrom.Size = new System.Drawing.Size(16, 16);
      this.pictureBoxValidationEndFrom.TabIndex = 16;
      ultraToolTipInfo3.ToolTipText = "The end of the interval must be more or equal than the start of the interval.";
      this.toolTipManager.SetUltraToolTip(this.pictureBoxValidationEndFrom, ultraToolTipInfo3);
      this.pictureBoxValidationEndFrom.Visible = false;
      // 
      // pictureBoxValidationStartFrom
      // 
      this.pictureBoxValidationStartFrom.BorderShadowColor = System.Drawing.Color.Empty;
      this.pictureBoxValidationStartFrom.Location = new System.Drawing.Point(242, 2);
      this.pictureBoxValidationStartFrom.Name = "pictureBoxValidationStartFrom";
      this.pictureBoxValidationStartFrom.Size = new System.Drawing.Size(16, 16);
      this.pictureBoxValidationStartFrom.TabIndex = 15;
      ultraToolTipInfo4.ToolTipText = "The end of the interval must be more or equal than the start of the interval.";
      this.toolTipManager.SetUltraToolTip(this.pictureBoxValidationStartFrom, ultraToolTipInfo4);
      this.pictureBoxValidationStartFrom.Visible = false;
      // 
      // labelContractEndTo
      // 
      this.labelContractEndTo.Location = new System.Drawing.Point(257, 31);
      this.labelContractEndTo.Name = "labelContractEndTo";
      this.labelContractEndTo.Size = new System.Drawing.Size(17, 14);
      this.labelContractEndTo.TabIndex = 7;
      this.labelContractEndTo.Text = "to:";
      // 
      // dateTimeContractEndDateTo
      // 
      this.dateTimeContractEndDateTo.Location = new System.Drawing.Point(276, 27);
      this.dateTimeContractEndDateTo.Name = "dateTimeContractEndDateTo";
      this.dateTimeContractEndDateTo.Size = new System.Drawing.Size(85, 21);
      this.dateTimeContractEndDateTo.TabIndex = 6;
      this.dateTimeContractEndDateTo.AfterDropDown += new System.EventHandler(this.dateTimeContractStartDateFrom_AfterDropDown);
      this.dateTimeContractEndDateTo.AfterCloseUp += new System.EventHandler(this.dateTimeContractStartDateFrom_AfterDropDown);
      this.dateTimeContractEndDateTo.Click += new System.EventHandler(this.dateTimeContractStartDateFrom_Click);
      // 
      // labelContractEnd
      // 
      appearance1.TextHAlign = Infragistics.Win.HAlign.Right;
      this.labelContractEnd.Appearance = appearance1;
      this.labelContractEnd.Location = new System.Drawing.Point(2, 31);
      this.labelContractEnd.Name = "labelContractEnd";
      this.labelContractEnd.Size = new System.Drawing.Size(154, 14);
      this.labelContractEnd.TabIndex = 5;
      this.labelContractEnd.Text = "Contract end date:";
      // 
      // dateTimeContractEndDateFrom
      // 
      this.dateTimeContractEndDateFrom.Location = new System.Drawing.Point(158, 27);
      this.dateTimeContractEndDateFrom.Name = "dateTimeContractEndDateFrom";
      this.dateTimeContractEndDateFrom.Size = new System.Drawing.Size(85, 21);
      this.dateTimeContractEndDateFrom.TabIndex = 4;
      this.dateTimeContractEndDateFrom.AfterDropDown += new System.EventHandler(this.dateTimeContractStartDateFrom_AfterDropDown);
      this.dateTimeContractEndDateFrom.AfterCloseUp += new System.EventHandler(this.dateTimeContractStartDateFrom_AfterDropDown);
      this.dateTimeContractEndDateFrom.Click += new System.EventHandler(this.dateTimeContractStartDateFrom_Click);
      // 
      // labelContractStartDateTo
      // 
      this.labelContractStartDateTo.Location = new System.Drawing.Point(257, 4);
      this.labelContractStartDateTo.Name = "labelContractStartDateTo";
      this.labelContractStartDateTo.Size = new System.Drawing.Size(17, 14);
      this.labelContractStartDateTo.TabIndex = 3;
      this.labelContractStartDateTo.Text = "to:";
      // 
      // dateTimeContractStartDateTo
      // 
      this.dateTimeContractStartDateTo.Location = new System.Drawing.Point(276, 0);
      this.dateTimeContractStartDateTo.Name = "dateTimeContractStartDateTo";
      this.dateTimeContractStartDateTo.Size = new System.Drawing.Size(85, 21);
      this.dateTimeContractStartDateTo.TabIndex = 2;
      this.dateTimeContractStartDateTo.AfterDropDown += new System.EventHandler(this.dateTimeContractStartDateFrom_AfterDropDown);
      this.dateTimeContractStartDateTo.AfterCloseUp += new System.EventHandler(this.dateTimeContractStartDateFrom_AfterDropDown);
      this.dateTimeContractStartDateTo.Click += new System.EventHandler(this.dateTimeContractStartDateFrom_Click);
      // 
      // labelContractStart
      // 
      appearance3.TextHAlign = Infragistics.Win.HAlign.Right;
      this.labelContractStart.Appearance = appearance3;
      this.labelContractStart.Location = new System.Drawing.Point(2, 4);
      this.labelContractStart.Name = "labelContractStart";
      this.labelContractStart.Size = new System.Drawing.Size(154, 14);
      this.labelContractStart.TabIndex = 1;
      this.labelContractStart.Text = "Contract start date:";
      // 
      // dateTimeContractStartDateFrom
      // 
      this.dateTimeContractStartDateFrom.Location = new System.Drawing.Point(158, 0);
      this.dateTimeContractStartDateFrom.Name = "dateTimeContractStartDateFrom";
      this.dateTimeContractStartDateFrom.Size = new System.Drawing.Size(85, 21);
      this.dateTimeContractStartDateFrom.TabIndex = 0;
      this.dateTimeContractStartDateFrom.AfterDropDown += new System.EventHandler(this.dateTimeContractStartDateFrom_AfterDropDown);
      this.dateTimeContractStartDateFrom.AfterCloseUp += new System.EventHandler(this.dateTimeContractStartDateFrom_AfterDropDown);
      this.dateTimeContractStartDateFrom.Click += new System.EventHandler(this.dateTimeContractStartDateFrom_Click);
      // 
      // toolTipManager
      // 
      this.toolTipManager.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Standard;
      // 
      // CarrierScreenPage
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tableLayoutPanel);
      this.Key = "CarrierScreen";
      this.Name = "CarrierScreenPage";
      this.Size = new System.Drawing.Size(767, 350);
      this.tableLayoutPanel.ResumeLayout(false);
      this.panelPlanOptions.ResumeLayout(false);
      this.panelCarriers.ResumeLayout(false);
      this.panelPlanCharacteristics.ResumeLayout(false);
      this.panelTypes.ResumeLayout(false);
      this.panelPlanTerms.ResumeLayout(false);
      this.panelDates.ResumeLayout(false);
      this.panelDates.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dateTimeContractEndDateTo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dateTimeContractEndDateFrom)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dateTimeContractStartDateTo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dateTimeContractStartDateFrom)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
    #endregion
  }
}
