/*
 * Lets the user set prospect filters in a wizard page: carriers, product features, cell phone
 * models and a contract expiration date range, all stored in a FilterDocument. The constructor
 * tries to load the optional extensions first, builds the controls, and hooks the handler that
 * checks input before the wizard moves on. SetData connects every control to the document, GetData
 * returns that same document, and OnClear resets the controls. Either extension property may stay
 * null, so OnShowPage falls back to local resources and keeps the full layout. When activation is
 * off, it hides the carrier, phone and expiration panels.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ValnoLia.Client.CRM.Core;
using ValnoLia.Client.CRM.Properties;
using ValnoLia.Contract.Extensions.DocumentFramework.CRM;
using ValnoLia.Contract.Extensions.Wireless.UIP.Activation;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;
using Resources = ValnoLia.Client.CRM.Properties.Resources;

namespace ValnoLia.Client.CRM.FilterScreen
{
    internal class ProspectUsersPage : FilterPageBase
    {
        /// <summary>
        /// Set only by SetData through an "as" cast, so it is null if the wizard passes anything
        /// other than a FilterDocument.
        /// </summary>
        private FilterDocument _document;
        /// <summary>
        /// Created only when the extension assembly is found; this page owns it and releases it in
        /// Dispose.
        /// </summary>
        CompositionContainer _container;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel panelCarriers;
        private MultiSelectFlowCheckControl multiSelectCarriers;
        private System.Windows.Forms.Panel panelProductFeatures;
        private MultiSelectFlowProductFeaturesControl multiSelectProductFeatures;
        private Infragistics.Win.Misc.UltraLabel labelProductFeatures;
        private System.Windows.Forms.Panel panelModalPhones;
        private MultiSelectFlowCheckControl multiSelectMobilePhones;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.Panel panelExpiration;
        private Infragistics.Win.Misc.UltraLabel labelContractStartDateTo;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dateTimeExpirationDateTo;
        private Infragistics.Win.Misc.UltraLabel labelExiprationDate;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dateTimeExpirationDateFrom;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pictureBoxValidationStartTo;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager toolTipManager;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pictureBoxValidationStartFrom;

        /// <summary>
        /// Remains null unless Compose found the extension assembly, so every use must check for
        /// null first.
        /// </summary>
        [Import]
        private IActivationModuleExtension Extension { get; set; }

        [Import]
        private ICRMExtension CRMExtension { get; set; }

        public ProspectUsersPage()
        {
            Compose();

            InitializeComponent();
            pictureBoxValidationStartFrom.Image = ImageHelper.GetImage16("Scanner_WrongItem").ToBitmap();
            pictureBoxValidationStartTo.Image = ImageHelper.GetImage16("Scanner_WrongItem").ToBitmap();

            // Subscribed once per instance; the handler only acts on the Next button.
            OnBeforeButtonPressed += ProspectUsersPage_OnBeforeButtonPressed;
        }

        #region FilterPageBase Members

        public override void OnShowPage()
        {
            SetWizardTitle(Resources.FilterWizardProspectPageTitle);

            // Prefers the extension's subtitle text and falls back to the local resource when no
            // extension was loaded.
            if (CRMExtension != null)
                SetWizardSubTitle(CRMExtension.GetString(Contract.Extensions.DocumentFramework.CRM.FilterScreenLabel.FilterWizardProspectPageSubtitle));
            else
                SetWizardSubTitle(Resources.FilterWizardProspectPageSubtitle);
            ShowClearButton(true);

            // With no extension, all four panels stay visible. With activation disabled, only
            // product features remains, and it moves from column 1 to column 0 so it sits at the
            // left edge.
            if (Extension != null)
            {
                if (!Extension.IsActivationEnabled)
                {
                    panelCarriers.Visible = panelModalPhones.Visible =
                    panelExpiration.Visible = false;

                    tableLayoutPanel.SetColumn(panelProductFeatures, 0);
                }

            }
        }

        #endregion

        public override void SetData(object data)
        {
            _document = data as FilterDocument;
            try
            {
                multiSelectCarriers.OnInitialize(_document, "FilterCarriersProspects");
                multiSelectProductFeatures.OnInitialize(_document,  "FilterProductFeatures");
                multiSelectMobilePhones.OnInitialize(_document, "FilterMobilePhones");

                // OnPropertyChanged writes each edit to the document at once, without waiting for
                // focus to leave the editor.
                dateTimeExpirationDateFrom.DataBindings.Add("Value", _document, "Filters.ContractEndFrom", false,
                    DataSourceUpdateMode.OnPropertyChanged);
                dateTimeExpirationDateTo.DataBindings.Add("Value", _document, "Filters.ContractEndTo", false,
                    DataSourceUpdateMode.OnPropertyChanged);
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        public override object GetData()
        {
            return _document;
        }

        public override void OnClear()
        {
            try
            {
                multiSelectCarriers.OnClear();
                multiSelectProductFeatures.OnClear();
                multiSelectMobilePhones.OnClear();

                // An empty editor counts as an open end of the interval in the Next check.
                dateTimeExpirationDateFrom.Value = null;
                dateTimeExpirationDateTo.Value = null;
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }



        private void ProspectUsersPage_OnBeforeButtonPressed(WizardButtons button, CancelEventArgs args)
        {
            // Allows navigation by default; Back and any other button are never blocked here.
            args.Cancel = false;

            if (button == WizardButtons.Next)
            {
                // Validate carrier
                if (!multiSelectCarriers.OnValidate())
                {
                    args.Cancel = true;
                    return;
                }

                // Validate product features
                if (!multiSelectProductFeatures.OnValidate())
                {
                    args.Cancel = true;
                    return;
                }

                // Validate mobile phones
                if (!multiSelectMobilePhones.OnValidate())
                {
                    args.Cancel = true;
                    return;
                }

                // Validate interval
                if (dateTimeExpirationDateFrom.Value != null && dateTimeExpirationDateTo.Value != null)
                {
                    if (dateTimeExpirationDateFrom.DateTime > dateTimeExpirationDateTo.DateTime)
                    {
                        dateTimeExpirationDateTo.Focus();
                        dateTimeExpirationDateTo.SelectAll();
                        pictureBoxValidationStartFrom.Visible = true;
                        pictureBoxValidationStartTo.Visible = true;
                        toolTipManager.ShowToolTip(
                            pictureBoxValidationStartFrom,
                            pictureBoxValidationStartFrom.PointToScreen(Point.Empty));
                        // Processes pending window messages so the icons and tooltip are drawn
                        // before navigation is cancelled.
                        Application.DoEvents();

                        args.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Wired to edit mode, drop-down and click on both date editors, so touching either editor
        /// hides both error icons.
        /// </summary>
        private void dateTimeExpirationDateFrom_AfterDropDown(object sender, EventArgs e)
        {
            pictureBoxValidationStartFrom.Visible = false;
            pictureBoxValidationStartTo.Visible = false;
        }

        /// <summary>
        /// Imports are satisfied only when Client.Extensions.dll is in the application folder;
        /// otherwise Extension and CRMExtension remain null and callers must check.
        /// </summary>
        private void Compose()
        {
            // Composition is skipped entirely when the DLL is absent, which avoids an assembly
            // load failure.
            if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Client.Extensions.dll")))
            {
                var catalog = new AssemblyCatalog(Assembly.Load("Client.Extensions, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"));
                var batch = new CompositionBatch();
                // Adding this page as a part lets the container fill its [Import] properties.
                batch.AddPart(this);
                _container = new CompositionContainer(catalog);
                _container.Compose(batch);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            if (disposing && _container != null)
            {
                // The field is cleared before disposing, so a second Dispose call skips the
                // container.
                var container = _container;
                _container = null;
                container.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out one row of four equal 25% columns: carriers in column 0, product features in 1,
        /// phones in 2 and expiration in 3. OnShowPage depends on this order when it moves product
        /// features.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel labelCarrier;
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("The end of the interval\r\nmust be more or equal \r\nthan the start of the \r\ninterval.", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("The end of the interval\r\nmust be more or equal \r\nthan the start of the \r\ninterval.", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panelModalPhones = new System.Windows.Forms.Panel();
            this.multiSelectMobilePhones = new MultiSelectFlowCheckControl();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.panelProductFeatures = new System.Windows.Forms.Panel();
            this.multiSelectProductFeatures = new MultiSelectFlowProductFeaturesControl();
            this.labelProductFeatures = new Infragistics.Win.Misc.UltraLabel();
            this.panelCarriers = new System.Windows.Forms.Panel();
            this.multiSelectCarriers = new MultiSelectFlowCheckControl();
            this.panelExpiration = new System.Windows.Forms.Panel();
            this.pictureBoxValidationStartTo = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.pictureBoxValidationStartFrom = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.labelContractStartDateTo = new Infragistics.Win.Misc.UltraLabel();
            this.dateTimeExpirationDateTo = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.labelExiprationDate = new Infragistics.Win.Misc.UltraLabel();
            this.dateTimeExpirationDateFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.toolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            labelCarrier = new Infragistics.Win.Misc.UltraLabel();
            this.tableLayoutPanel.SuspendLayout();
            this.panelModalPhones.SuspendLayout();
            this.panelProductFeatures.SuspendLayout();
            this.panelCarriers.SuspendLayout();
            this.panelExpiration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeExpirationDateTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeExpirationDateFrom)).BeginInit();
            this.SuspendLayout();
            // 
            // labelCarrier
            // 
            labelCarrier.Dock = System.Windows.Forms.DockStyle.Top;
            labelCarrier.Location = new System.Drawing.Point(0, 0);
            labelCarrier.Name = "labelCarrier";
            labelCarrier.Size = new System.Drawing.Size(151, 14);
            labelCarrier.TabIndex = 15;
            labelCarrier.Text = "Current &Carrier:";
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 4;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel.Controls.Add(this.panelModalPhones, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.panelProductFeatures, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.panelCarriers, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.panelExpiration, 3, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(631, 380);
            this.tableLayoutPanel.TabIndex = 1;
            // 
            // panelModalPhones
            // 
            this.panelModalPhones.Controls.Add(this.multiSelectMobilePhones);
            this.panelModalPhones.Controls.Add(this.ultraLabel1);
            this.panelModalPhones.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelModalPhones.Location = new System.Drawing.Point(317, 3);
            this.panelModalPhones.Name = "panelModalPhones";
            this.panelModalPhones.Size = new System.Drawing.Size(151, 374);
            this.panelModalPhones.TabIndex = 23;
            // 
            // multiSelectMobilePhones
            // 
            this.multiSelectMobilePhones.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiSelectMobilePhones.Location = new System.Drawing.Point(0, 14);
            this.multiSelectMobilePhones.Name = "multiSelectMobilePhones";
            this.multiSelectMobilePhones.Size = new System.Drawing.Size(151, 360);
            this.multiSelectMobilePhones.TabIndex = 20;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel1.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(151, 14);
            this.ultraLabel1.TabIndex = 16;
            this.ultraLabel1.Text = "Cell Phone Model:";
            // 
            // panelProductFeatures
            // 
            this.panelProductFeatures.Controls.Add(this.multiSelectProductFeatures);
            this.panelProductFeatures.Controls.Add(this.labelProductFeatures);
            this.panelProductFeatures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelProductFeatures.Location = new System.Drawing.Point(160, 3);
            this.panelProductFeatures.Name = "panelProductFeatures";
            this.panelProductFeatures.Size = new System.Drawing.Size(151, 374);
            this.panelProductFeatures.TabIndex = 18;
            // 
            // multiSelectProductFeatures
            // 
            this.multiSelectProductFeatures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiSelectProductFeatures.Location = new System.Drawing.Point(0, 14);
            this.multiSelectProductFeatures.Name = "multiSelectProductFeatures";
            this.multiSelectProductFeatures.Size = new System.Drawing.Size(151, 360);
            this.multiSelectProductFeatures.TabIndex = 14;
            // 
            // labelProductFeatures
            // 
            this.labelProductFeatures.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelProductFeatures.Location = new System.Drawing.Point(0, 0);
            this.labelProductFeatures.Name = "labelProductFeatures";
            this.labelProductFeatures.Size = new System.Drawing.Size(151, 14);
            this.labelProductFeatures.TabIndex = 15;
            this.labelProductFeatures.Text = "Interested in Product Features:";
            // 
            // panelCarriers
            // 
            this.panelCarriers.Controls.Add(this.multiSelectCarriers);
            this.panelCarriers.Controls.Add(labelCarrier);
            this.panelCarriers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCarriers.Location = new System.Drawing.Point(3, 3);
            this.panelCarriers.Name = "panelCarriers";
            this.panelCarriers.Size = new System.Drawing.Size(151, 374);
            this.panelCarriers.TabIndex = 22;
            // 
            // multiSelectCarriers
            // 
            this.multiSelectCarriers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiSelectCarriers.Location = new System.Drawing.Point(0, 14);
            this.multiSelectCarriers.Name = "multiSelectCarriers";
            this.multiSelectCarriers.Size = new System.Drawing.Size(151, 360);
            this.multiSelectCarriers.TabIndex = 14;
            // 
            // panelExpiration
            // 
            this.panelExpiration.Controls.Add(this.pictureBoxValidationStartTo);
            this.panelExpiration.Controls.Add(this.pictureBoxValidationStartFrom);
            this.panelExpiration.Controls.Add(this.labelContractStartDateTo);
            this.panelExpiration.Controls.Add(this.dateTimeExpirationDateTo);
            this.panelExpiration.Controls.Add(this.labelExiprationDate);
            this.panelExpiration.Controls.Add(this.dateTimeExpirationDateFrom);
            this.panelExpiration.Location = new System.Drawing.Point(474, 3);
            this.panelExpiration.Name = "panelExpiration";
            this.panelExpiration.Size = new System.Drawing.Size(154, 104);
            this.panelExpiration.TabIndex = 24;
            // 
            // pictureBoxValidationStartTo
            // 
            this.pictureBoxValidationStartTo.BorderShadowColor = System.Drawing.Color.Empty;
            this.pictureBoxValidationStartTo.Location = new System.Drawing.Point(117, 48);
            this.pictureBoxValidationStartTo.Name = "pictureBoxValidationStartTo";
            this.pictureBoxValidationStartTo.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxValidationStartTo.TabIndex = 19;
            ultraToolTipInfo1.ToolTipText = "The end of the interval\r\nmust be more or equal \r\nthan the start of the \r\ninterval.";
            this.toolTipManager.SetUltraToolTip(this.pictureBoxValidationStartTo, ultraToolTipInfo1);
            this.pictureBoxValidationStartTo.Visible = false;
            // 
            // pictureBoxValidationStartFrom
            // 
            this.pictureBoxValidationStartFrom.BorderShadowColor = System.Drawing.Color.Empty;
            this.pictureBoxValidationStartFrom.Location = new System.Drawing.Point(117, 21);
            this.pictureBoxValidationStartFrom.Name = "pictureBoxValidationStartFrom";
            this.pictureBoxValidationStartFrom.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxValidationStartFrom.TabIndex = 18;
            ultraToolTipInfo2.ToolTipText = "The end of the interval\r\nmust be more or equal \r\nthan the start of the \r\ninterval.";
            this.toolTipManager.SetUltraToolTip(this.pictureBoxValidationStartFrom, ultraToolTipInfo2);
            this.pictureBoxValidationStartFrom.Visible = false;
            // 
            // labelContractStartDateTo
            // 
            this.labelContractStartDateTo.Location = new System.Drawing.Point(3, 50);
            this.labelContractStartDateTo.Name = "labelContractStartDateTo";
            this.labelContractStartDateTo.Size = new System.Drawing.Size(17, 14);
            this.labelContractStartDateTo.TabIndex = 7;
            this.labelContractStartDateTo.Text = "to:";
            // 
            // dateTimeExpirationDateTo
            // 
            this.dateTimeExpirationDateTo.Location = new System.Drawing.Point(26, 47);
            this.dateTimeExpirationDateTo.Name = "dateTimeExpirationDateTo";
            this.dateTimeExpirationDateTo.Size = new System.Drawing.Size(85, 21);
            this.dateTimeExpirationDateTo.TabIndex = 6;
            this.dateTimeExpirationDateTo.AfterEnterEditMode += new System.EventHandler(this.dateTimeExpirationDateFrom_AfterDropDown);
            this.dateTimeExpirationDateTo.AfterDropDown += new System.EventHandler(this.dateTimeExpirationDateFrom_AfterDropDown);
            this.dateTimeExpirationDateTo.Click += new System.EventHandler(this.dateTimeExpirationDateFrom_AfterDropDown);
            // 
            // labelExiprationDate
            // 
            this.labelExiprationDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelExiprationDate.Location = new System.Drawing.Point(0, 0);
            this.labelExiprationDate.Name = "labelExiprationDate";
            this.labelExiprationDate.Size = new System.Drawing.Size(154, 14);
            this.labelExiprationDate.TabIndex = 5;
            this.labelExiprationDate.Text = "Expiration date:";
            // 
            // dateTimeExpirationDateFrom
            // 
            this.dateTimeExpirationDateFrom.Location = new System.Drawing.Point(26, 20);
            this.dateTimeExpirationDateFrom.Name = "dateTimeExpirationDateFrom";
            this.dateTimeExpirationDateFrom.Size = new System.Drawing.Size(85, 21);
            this.dateTimeExpirationDateFrom.TabIndex = 4;
            this.dateTimeExpirationDateFrom.AfterEnterEditMode += new System.EventHandler(this.dateTimeExpirationDateFrom_AfterDropDown);
            this.dateTimeExpirationDateFrom.AfterDropDown += new System.EventHandler(this.dateTimeExpirationDateFrom_AfterDropDown);
            this.dateTimeExpirationDateFrom.Click += new System.EventHandler(this.dateTimeExpirationDateFrom_AfterDropDown);
            // 
            // toolTipManager
            // 
            this.toolTipManager.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Standard;
            // 
            // ProspectUsersPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Key = "ProspectUsers";
            this.Name = "ProspectUsersPage";
            this.Size = new System.Drawing.Size(631, 380);
            this.tableLayoutPanel.ResumeLayout(false);
            this.panelModalPhones.ResumeLayout(false);
            this.panelProductFeatures.ResumeLayout(false);
            this.panelCarriers.ResumeLayout(false);
            this.panelExpiration.ResumeLayout(false);
            this.panelExpiration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeExpirationDateTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeExpirationDateFrom)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
