/*
 * Wizard page that edits five filter lists of a FilterDocument: stores, ethnicity, states,
 * referrals and cities. SetData hands the document to each multi-select control along with the key
 * of its list. GetData returns that same instance, so it yields null until SetData has received a
 * FilterDocument. OnShowPage relabels the states column from localization data.
 */
using System.Linq;
using Infragistics.Win.Misc;
using System.Windows.Forms;

using ValnoLia.Documents.UI;

namespace ValnoLia.Client.CRM.FilterScreen
{
    internal class GeographyPage : WizardPageBase
    {
        private FilterDocument _document = null;

        private System.ComponentModel.IContainer components = null;
        private UltraLabel labelStores;
        private MultiSelectLocationsControl multiSelectStores;
        private TableLayoutPanel tableLayoutPanel;
        private Panel panelStores;
        private Panel panelEthnicity;
        private MultiSelectFlowCheckControl multiSelectEthnicity;
        private UltraLabel labelEthnicity;
        private Panel panelStates;
        private MultiSelectFlowCheckControl multiSelectStates;
        private UltraLabel labelStates;
        private Panel panelReferrals;
        private MultiSelectFlowCheckControl multiSelectReferrals;
        private UltraLabel labelReferrals;
        private Panel panelCities;
        private TableLayoutPanel layoutPanelCities;
        private Panel panelSubCities;
        private MultiSelectEditControl multiSelectCities;
        private UltraLabel labelCities;

        public GeographyPage()
        {
            InitializeComponent();
        }

        public override void OnShowPage()
        {
            SetWizardSubTitle(ValnoLia.Client.CRM.Properties.Resources.FilterWizardCommonPageSubtitle);

            var rows = WirelessClient.ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'State'") as WW.Common.Data.WirelessDataSet.LocalizationLabelsRow[];
            // Only the first matching row is used; with no match the designer text "&States:"
            // stays.
            WW.Common.Data.WirelessDataSet.LocalizationLabelsRow row = ((rows != null && rows.Length > 0) ? rows[0] : null);

            // Keeps the mnemonic prefix and the colon, so a caption "Province" becomes
            // "&Province:".
            if (row != null)
                labelStates.Text = string.Format("&{0}:", row.Caption);
        }

        public override void SetData(object data)
        {
            _document = data as FilterDocument;
            // If one OnInitialize throws, the controls after it stay uninitialized and the error
            // goes to HandleException; _document is already set by then.
            try
            {
                multiSelectStores.OnInitialize(_document, "FilterLocations");
                multiSelectEthnicity.OnInitialize(_document, "FilterEthnicity");
                multiSelectStates.OnInitialize(_document, "FilterStates");
                multiSelectReferrals.OnInitialize(_document, "FilterReferrals");
                multiSelectCities.OnInitialize(_document, "FilterCities");
            }
            catch (System.Exception ex)
            {
                ValnoLia.Documents.UI.WorkspaceCore.HandleException(ex);
            }
        }
        public override object GetData()
        {
            return _document;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Five 20% columns hold cities, stores, states, referrals and ethnicity in that order.
        /// Each panel adds its Fill list before its Top label, so the label docks first and the
        /// list takes the remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelStores = new UltraLabel();
            this.multiSelectStores = new MultiSelectLocationsControl();
            this.tableLayoutPanel = new TableLayoutPanel();
            this.panelReferrals = new Panel();
            this.multiSelectReferrals = new MultiSelectFlowCheckControl();
            this.labelReferrals = new UltraLabel();
            this.panelStates = new Panel();
            this.multiSelectStates = new MultiSelectFlowCheckControl();
            this.labelStates = new UltraLabel();
            this.panelStores = new Panel();
            this.panelEthnicity = new Panel();
            this.multiSelectEthnicity = new MultiSelectFlowCheckControl();
            this.labelEthnicity = new UltraLabel();
            this.panelCities = new Panel();
            this.layoutPanelCities = new TableLayoutPanel();
            this.panelSubCities = new Panel();
            this.multiSelectCities = new MultiSelectEditControl();
            this.labelCities = new UltraLabel();
            this.tableLayoutPanel.SuspendLayout();
            this.panelReferrals.SuspendLayout();
            this.panelStates.SuspendLayout();
            this.panelStores.SuspendLayout();
            this.panelEthnicity.SuspendLayout();
            this.panelCities.SuspendLayout();
            this.layoutPanelCities.SuspendLayout();
            this.panelSubCities.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelStores
            // 
            this.labelStores.Dock = DockStyle.Top;
            this.labelStores.Location = new System.Drawing.Point(0, 0);
            this.labelStores.Name = "labelStores";
            this.labelStores.Size = new System.Drawing.Size(161, 14);
            this.labelStores.TabIndex = 15;
            this.labelStores.Text = "&Stores:";
            // 
            // multiSelectStores
            // 
            this.multiSelectStores.Dock = DockStyle.Fill;
            this.multiSelectStores.Location = new System.Drawing.Point(0, 14);
            this.multiSelectStores.Name = "multiSelectStores";
            this.multiSelectStores.Size = new System.Drawing.Size(161, 324);
            this.multiSelectStores.TabIndex = 14;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 5;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel.Controls.Add(this.panelReferrals, 3, 0);
            this.tableLayoutPanel.Controls.Add(this.panelStates, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.panelStores, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.panelEthnicity, 4, 0);
            this.tableLayoutPanel.Controls.Add(this.panelCities, 0, 0);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.Padding = new Padding(3);
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(843, 350);
            this.tableLayoutPanel.TabIndex = 16;
            // 
            // panelReferrals
            // 
            this.panelReferrals.Controls.Add(this.multiSelectReferrals);
            this.panelReferrals.Controls.Add(this.labelReferrals);
            this.panelReferrals.Dock = DockStyle.Fill;
            this.panelReferrals.Location = new System.Drawing.Point(507, 6);
            this.panelReferrals.Name = "panelReferrals";
            this.panelReferrals.Size = new System.Drawing.Size(161, 338);
            this.panelReferrals.TabIndex = 23;
            // 
            // multiSelectReferrals
            // 
            this.multiSelectReferrals.Dock = DockStyle.Fill;
            this.multiSelectReferrals.Location = new System.Drawing.Point(0, 14);
            this.multiSelectReferrals.Name = "multiSelectReferrals";
            this.multiSelectReferrals.Size = new System.Drawing.Size(161, 324);
            this.multiSelectReferrals.TabIndex = 14;
            // 
            // labelReferrals
            // 
            this.labelReferrals.Dock = DockStyle.Top;
            this.labelReferrals.Location = new System.Drawing.Point(0, 0);
            this.labelReferrals.Name = "ultraLabel1";
            this.labelReferrals.Size = new System.Drawing.Size(161, 14);
            this.labelReferrals.TabIndex = 15;
            this.labelReferrals.Text = "&Referrals:";
            // 
            // panelStates
            // 
            this.panelStates.Controls.Add(this.multiSelectStates);
            this.panelStates.Controls.Add(this.labelStates);
            this.panelStates.Dock = DockStyle.Fill;
            this.panelStates.Location = new System.Drawing.Point(340, 6);
            this.panelStates.Name = "panelStates";
            this.panelStates.Size = new System.Drawing.Size(161, 338);
            this.panelStates.TabIndex = 21;
            // 
            // multiSelectStates
            // 
            this.multiSelectStates.Dock = DockStyle.Fill;
            this.multiSelectStates.Location = new System.Drawing.Point(0, 14);
            this.multiSelectStates.Name = "multiSelectStates";
            this.multiSelectStates.Size = new System.Drawing.Size(161, 324);
            this.multiSelectStates.TabIndex = 14;
            // 
            // labelStates
            // 
            this.labelStates.Dock = DockStyle.Top;
            this.labelStates.Location = new System.Drawing.Point(0, 0);
            this.labelStates.Name = "labelStates";
            this.labelStates.Size = new System.Drawing.Size(161, 14);
            this.labelStates.TabIndex = 15;
            this.labelStates.Text = "&States:";
            // 
            // panelStores
            // 
            this.panelStores.Controls.Add(this.multiSelectStores);
            this.panelStores.Controls.Add(this.labelStores);
            this.panelStores.Dock = DockStyle.Fill;
            this.panelStores.Location = new System.Drawing.Point(173, 6);
            this.panelStores.Name = "panelStores";
            this.panelStores.Size = new System.Drawing.Size(161, 338);
            this.panelStores.TabIndex = 17;
            // 
            // panelEthnicity
            // 
            this.panelEthnicity.Controls.Add(this.multiSelectEthnicity);
            this.panelEthnicity.Controls.Add(this.labelEthnicity);
            this.panelEthnicity.Dock = DockStyle.Fill;
            this.panelEthnicity.Location = new System.Drawing.Point(674, 6);
            this.panelEthnicity.Name = "panelEthnicity";
            this.panelEthnicity.Size = new System.Drawing.Size(163, 338);
            this.panelEthnicity.TabIndex = 20;
            // 
            // multiSelectEthnicity
            // 
            this.multiSelectEthnicity.Dock = DockStyle.Fill;
            this.multiSelectEthnicity.Location = new System.Drawing.Point(0, 14);
            this.multiSelectEthnicity.Name = "multiSelectEthnicity";
            this.multiSelectEthnicity.Size = new System.Drawing.Size(163, 324);
            this.multiSelectEthnicity.TabIndex = 18;
            // 
            // labelEthnicity
            // 
            this.labelEthnicity.Dock = DockStyle.Top;
            this.labelEthnicity.Location = new System.Drawing.Point(0, 0);
            this.labelEthnicity.Name = "labelEthnicity";
            this.labelEthnicity.Size = new System.Drawing.Size(163, 14);
            this.labelEthnicity.TabIndex = 19;
            this.labelEthnicity.Text = "&Ethnicity:";
            // 
            // panelCities
            // 
            this.panelCities.Controls.Add(this.layoutPanelCities);
            this.panelCities.Dock = DockStyle.Fill;
            this.panelCities.Location = new System.Drawing.Point(6, 6);
            this.panelCities.Name = "panelCities";
            this.panelCities.Size = new System.Drawing.Size(161, 338);
            this.panelCities.TabIndex = 22;
            // 
            // layoutPanelCities
            // 
            this.layoutPanelCities.ColumnCount = 1;
            this.layoutPanelCities.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.layoutPanelCities.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.layoutPanelCities.Controls.Add(this.panelSubCities, 0, 0);
            this.layoutPanelCities.Dock = DockStyle.Fill;
            this.layoutPanelCities.Location = new System.Drawing.Point(0, 0);
            this.layoutPanelCities.Name = "layoutPanelCities";
            this.layoutPanelCities.RowCount = 2;
            this.layoutPanelCities.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.layoutPanelCities.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.layoutPanelCities.Size = new System.Drawing.Size(161, 338);
            this.layoutPanelCities.TabIndex = 0;
            // 
            // panelSubCities
            // 
            this.panelSubCities.Controls.Add(this.multiSelectCities);
            this.panelSubCities.Controls.Add(this.labelCities);
            this.panelSubCities.Dock = DockStyle.Fill;
            this.panelSubCities.Location = new System.Drawing.Point(0, 0);
            this.panelSubCities.Margin = new Padding(0);
            this.panelSubCities.Name = "panelSubCities";
            this.panelSubCities.Size = new System.Drawing.Size(161, 169);
            this.panelSubCities.TabIndex = 16;
            // 
            // multiSelectCities
            // 
            this.multiSelectCities.Dock = DockStyle.Fill;
            this.multiSelectCities.Location = new System.Drawing.Point(0, 14);
            this.multiSelectCities.MaskInput = ValnoLia.Client.CRM.Properties.Resources.MainWizardCampaignNoTemplatesFiltersFoundSubtitle;
            this.multiSelectCities.Name = "multiSelectCities";
            this.multiSelectCities.Size = new System.Drawing.Size(161, 155);
            this.multiSelectCities.TabIndex = 17;
            // 
            // labelCities
            // 
            this.labelCities.Dock = DockStyle.Top;
            this.labelCities.Location = new System.Drawing.Point(0, 0);
            this.labelCities.Name = "labelCities";
            this.labelCities.Size = new System.Drawing.Size(161, 14);
            this.labelCities.TabIndex = 16;
            this.labelCities.Text = "&Cities:";
            // 
            // GeographyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Key = "Geography";
            this.Name = "GeographyPage";
            this.Size = new System.Drawing.Size(843, 350);
            this.tableLayoutPanel.ResumeLayout(false);
            this.panelReferrals.ResumeLayout(false);
            this.panelStates.ResumeLayout(false);
            this.panelStores.ResumeLayout(false);
            this.panelEthnicity.ResumeLayout(false);
            this.panelCities.ResumeLayout(false);
            this.layoutPanelCities.ResumeLayout(false);
            this.panelSubCities.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
