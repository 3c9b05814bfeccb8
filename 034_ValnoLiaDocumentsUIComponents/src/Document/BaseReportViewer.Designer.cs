namespace ValnoLia.Documents.UI.Components.Document
{
    partial class BaseReportViewer
    {
        /// <summary>
        /// Clean up any resources being used.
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System
                .ComponentModel.ComponentResourceManager(typeof(BaseReportViewer));
            Infragistics.Win.UltraWinTabControl.UltraTab _BaseReportViewer_Toolbars_Ultra_Web_Tab = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance _BaseReportViewer_Fill_0 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _BaseReportViewer_Fill_1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _BaseReportViewer_Fill_2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _BaseReportViewer_Fill_3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _BaseReportViewer_Fill_4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _BaseReportViewer_Fill_5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _BaseReportViewer_Fill_6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _BaseReportViewer_Fill_7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _BaseReportViewer_Fill_8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _BaseReportViewer_Fill_9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _BaseReportViewer_Fill_10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _BaseReportViewer_Fill_11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _BaseReportViewer_Fill_12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab _BaseReportViewer_Toolbars_Ultra_Web_Tab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance _BaseReportViewer_Fill_13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _BaseReportViewer_Fill_14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinTabControl.UltraTab utbFilterSettings = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab utbReportFilter = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ci = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tpcMain = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.btnGetReport = new System.Windows.Forms.Button();
            this.tpcAdvToolBar = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tcAdvToolBar = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.tpcReportFilter = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pnlRFTop = new System.Windows.Forms.Panel();
            this.ugFilter = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pnlRFBody = new System.Windows.Forms.Panel();
            this.lblFilterState = new System.Windows.Forms.Label();
            this.tsReportFilter = new System.Windows.Forms.ToolStrip();
            this.tbtnClearAll = new System.Windows.Forms.ToolStripButton();
            this.tbtnClearCondition = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnAplly = new System.Windows.Forms.ToolStripButton();
            this.pnlRFInfo = new System.Windows.Forms.Panel();
            this.lblRFInfo = new System.Windows.Forms.Label();
            this.egbParameters = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.egbpParameters = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tcToolBar = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.tpcsMain = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.repViwer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.splMain = new System.Windows.Forms.Splitter();
            this.egbFilter = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.splBottom = new System.Windows.Forms.Splitter();
            this.exbLinkedReport = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.tcFilter = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            this.tpcMain.SuspendLayout();
            this.tpcAdvToolBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcAdvToolBar)).BeginInit();
            this.tcAdvToolBar.SuspendLayout();
            this.tpcReportFilter.SuspendLayout();
            this.pnlRFTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugFilter)).BeginInit();
            this.pnlRFBody.SuspendLayout();
            this.tsReportFilter.SuspendLayout();
            this.pnlRFInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbParameters)).BeginInit();
            this.egbParameters.SuspendLayout();
            this.egbpParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcToolBar)).BeginInit();
            this.tcToolBar.SuspendLayout();
            this.tpcsMain.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbFilter)).BeginInit();
            this.egbFilter.SuspendLayout();
            this.ultraExpandableGroupBoxPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exbLinkedReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcFilter)).BeginInit();
            this.tcFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new System.Drawing.Point(308, 216);
            this.btnAccept.Size = new System.Drawing.Size(150, 32);
            // 
            // ci
            // 
            this.ci.Location = new System.Drawing.Point(0, 0);
            this.ci.Name = "ultraTabPageControl1";
            this.ci.Size = new System.Drawing.Size(263, 287);
            // 
            // tpcMain
            // 
            this.tpcMain.Controls.Add(this.btnGetReport);
            this.tpcMain.Location = new System.Drawing.Point(0, 0);
            this.tpcMain.Name = "tpcMain";
            this.tpcMain.Size = new System.Drawing.Size(421, 60);
            // 
            // btnGetReport
            // 
            this.btnGetReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGetReport.Image = ((System.Drawing.Image)(resources.GetObject("btnGetReport.Image")));
            this.btnGetReport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGetReport.Location = new System.Drawing.Point(313, 21);
            this.btnGetReport.Name = "btnGetReport";
            this.btnGetReport.Size = new System.Drawing.Size(98, 26);
            this.btnGetReport.TabIndex = 777;
            this.btnGetReport.Text = "Submit";
            this.btnGetReport.Click += new System.EventHandler(this.btnGetReport_Click);
            // 
            // tpcAdvToolBar
            // 
            this.tpcAdvToolBar.Controls.Add(this.tcAdvToolBar);
            this.tpcAdvToolBar.Location = new System.Drawing.Point(2, 21);
            this.tpcAdvToolBar.Name = "tpcAdvToolBar";
            this.tpcAdvToolBar.Size = new System.Drawing.Size(263, 287);
            // 
            // tcAdvToolBar
            // 
            this.tcAdvToolBar.Controls.Add(this.ultraTabSharedControlsPage2);
            this.tcAdvToolBar.Controls.Add(this.ci);
            this.tcAdvToolBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcAdvToolBar.Location = new System.Drawing.Point(0, 0);
            this.tcAdvToolBar.Name = "tcAdvToolBar";
            this.tcAdvToolBar.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.tcAdvToolBar.Size = new System.Drawing.Size(263, 287);
            this.tcAdvToolBar.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.ExcelLike;
            this.tcAdvToolBar.TabButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.tcAdvToolBar.TabIndex = 1;
            _BaseReportViewer_Toolbars_Ultra_Web_Tab.TabPage = this.ci;
            _BaseReportViewer_Toolbars_Ultra_Web_Tab.Text = "tab1";
            this.tcAdvToolBar.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
                        _BaseReportViewer_Toolbars_Ultra_Web_Tab});
            this.tcAdvToolBar.TabsPerRow = 1;
            this.tcAdvToolBar.TabStop = false;
            this.tcAdvToolBar.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2003;
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(263, 287);
            // 
            // tpcReportFilter
            // 
            this.tpcReportFilter.Controls.Add(this.pnlRFTop);
            this.tpcReportFilter.Location = new System.Drawing.Point(-10000, -10000);
            this.tpcReportFilter.Name = "tpcReportFilter";
            this.tpcReportFilter.Size = new System.Drawing.Size(263, 287);
            // 
            // pnlRFTop
            // 
            this.pnlRFTop.Controls.Add(this.ugFilter);
            this.pnlRFTop.Controls.Add(this.pnlRFBody);
            this.pnlRFTop.Controls.Add(this.pnlRFInfo);
            this.pnlRFTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRFTop.Enabled = false;
            this.pnlRFTop.Location = new System.Drawing.Point(0, 0);
            this.pnlRFTop.Name = "pnlRFTop";
            this.pnlRFTop.Size = new System.Drawing.Size(263, 287);
            this.pnlRFTop.TabIndex = 0;
            // 
            // ugFilter
            // 
            _BaseReportViewer_Fill_0.BackColor = System.Drawing.SystemColors.Window;
            _BaseReportViewer_Fill_0.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugFilter.DisplayLayout.Appearance = _BaseReportViewer_Fill_0;
            this.ugFilter.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugFilter.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            _BaseReportViewer_Fill_1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            _BaseReportViewer_Fill_1.BackColor2 = System.Drawing.SystemColors.ControlDark;
            _BaseReportViewer_Fill_1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            _BaseReportViewer_Fill_1.BorderColor = System.Drawing.SystemColors.Window;
            this.ugFilter.DisplayLayout.GroupByBox.Appearance = _BaseReportViewer_Fill_1;
            _BaseReportViewer_Fill_2.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugFilter.DisplayLayout.GroupByBox.BandLabelAppearance = _BaseReportViewer_Fill_2;
            this.ugFilter.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugFilter.DisplayLayout.GroupByBox.Hidden = true;
            _BaseReportViewer_Fill_3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            _BaseReportViewer_Fill_3.BackColor2 = System.Drawing.SystemColors.Control;
            _BaseReportViewer_Fill_3.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            _BaseReportViewer_Fill_3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugFilter.DisplayLayout.GroupByBox.PromptAppearance = _BaseReportViewer_Fill_3;
            this.ugFilter.DisplayLayout.MaxColScrollRegions = 1;
            this.ugFilter.DisplayLayout.MaxRowScrollRegions = 1;
            _BaseReportViewer_Fill_4.BackColor = System.Drawing.SystemColors.Window;
            _BaseReportViewer_Fill_4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugFilter.DisplayLayout.Override.ActiveCellAppearance = _BaseReportViewer_Fill_4;
            _BaseReportViewer_Fill_5.BackColor = System.Drawing.SystemColors.Highlight;
            _BaseReportViewer_Fill_5.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugFilter.DisplayLayout.Override.ActiveRowAppearance = _BaseReportViewer_Fill_5;
            this.ugFilter.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugFilter.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            _BaseReportViewer_Fill_6.BackColor = System.Drawing.SystemColors.Window;
            this.ugFilter.DisplayLayout.Override.CardAreaAppearance = _BaseReportViewer_Fill_6;
            _BaseReportViewer_Fill_7.BorderColor = System.Drawing.Color.Silver;
            _BaseReportViewer_Fill_7.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugFilter.DisplayLayout.Override.CellAppearance = _BaseReportViewer_Fill_7;
            this.ugFilter.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugFilter.DisplayLayout.Override.CellPadding = 0;
            _BaseReportViewer_Fill_8.BackColor = System.Drawing.SystemColors.Control;
            _BaseReportViewer_Fill_8.BackColor2 = System.Drawing.SystemColors.ControlDark;
            _BaseReportViewer_Fill_8.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            _BaseReportViewer_Fill_8.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            _BaseReportViewer_Fill_8.BorderColor = System.Drawing.SystemColors.Window;
            this.ugFilter.DisplayLayout.Override.GroupByRowAppearance = _BaseReportViewer_Fill_8;
            _BaseReportViewer_Fill_9.TextHAlign = Infragistics.Win.HAlign.Left;
            this.ugFilter.DisplayLayout.Override.HeaderAppearance = _BaseReportViewer_Fill_9;
            this.ugFilter.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugFilter.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            _BaseReportViewer_Fill_10.BackColor = System.Drawing.SystemColors.Window;
            _BaseReportViewer_Fill_10.BorderColor = System.Drawing.Color.Silver;
            this.ugFilter.DisplayLayout.Override.RowAppearance = _BaseReportViewer_Fill_10;
            this.ugFilter.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            _BaseReportViewer_Fill_11.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugFilter.DisplayLayout.Override.TemplateAddRowAppearance = _BaseReportViewer_Fill_11;
            this.ugFilter.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugFilter.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugFilter.Location = new System.Drawing.Point(0, 38);
            this.ugFilter.Name = "ugFilter";
            this.ugFilter.Size = new System.Drawing.Size(263, 216);
            this.ugFilter.TabIndex = 3;
            this.ugFilter.Text = "ultraGrid1";
            // 
            // pnlRFBody
            // 
            this.pnlRFBody.AutoSize = true;
            this.pnlRFBody.Controls.Add(this.lblFilterState);
            this.pnlRFBody.Controls.Add(this.tsReportFilter);
            this.pnlRFBody.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRFBody.Location = new System.Drawing.Point(0, 0);
            this.pnlRFBody.Name = "pnlRFBody";
            this.pnlRFBody.Size = new System.Drawing.Size(263, 38);
            this.pnlRFBody.TabIndex = 2;
            // 
            // lblFilterState
            // 
            this.lblFilterState.AutoSize = true;
            this.lblFilterState.BackColor = System.Drawing.SystemColors.Control;
            this.lblFilterState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System
                .Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.lblFilterState.ForeColor = System.Drawing.Color.Green;
            this.lblFilterState.Location = new System.Drawing.Point(153, 13);
            this.lblFilterState.Name = "lblFilterState";
            this.lblFilterState.Size = new System.Drawing.Size(61, 16);
            this.lblFilterState.TabIndex = 5;
            this.lblFilterState.Text = "Filtered";
            this.lblFilterState.Visible = false;
            // 
            // tsReportFilter
            // 
            this.tsReportFilter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.tbtnClearAll,
                        this.tbtnClearCondition,
                        this.toolStripSeparator1,
                        this.tbtnAplly});
            this.tsReportFilter.Location = new System.Drawing.Point(0, 0);
            this.tsReportFilter.Name = "tsReportFilter";
            this.tsReportFilter.Size = new System.Drawing.Size(263, 38);
            this.tsReportFilter.TabIndex = 4;
            this.tsReportFilter.Text = "toolStrip1";
            // 
            // tbtnClearAll
            // 
            this.tbtnClearAll.Image = ((System.Drawing.Image)(resources.GetObject("tbtnClearAll.Image")));
            this.tbtnClearAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnClearAll.Name = "tbtnClearAll";
            this.tbtnClearAll.Size = new System.Drawing.Size(38, 35);
            this.tbtnClearAll.Text = "&Clear";
            this.tbtnClearAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tbtnClearCondition
            // 
            this.tbtnClearCondition.Image = ((System.Drawing.Image)(resources.GetObject("tbtnClearCondition.Image")));
            this.tbtnClearCondition.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnClearCondition.Name = "tbtnClearCondition";
            this.tbtnClearCondition.Size = new System.Drawing.Size(94, 35);
            this.tbtnClearCondition.Text = "&Clear Condition";
            this.tbtnClearCondition.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbtnClearCondition.Visible = false;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 38);
            // 
            // tbtnAplly
            // 
            this.tbtnAplly.Image = ((System.Drawing.Image)(resources.GetObject("tbtnAplly.Image")));
            this.tbtnAplly.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnAplly.Name = "tbtnAplly";
            this.tbtnAplly.Size = new System.Drawing.Size(42, 35);
            this.tbtnAplly.Text = "&Apply";
            this.tbtnAplly.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // pnlRFInfo
            // 
            this.pnlRFInfo.Controls.Add(this.lblRFInfo);
            this.pnlRFInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlRFInfo.Location = new System.Drawing.Point(0, 254);
            this.pnlRFInfo.Name = "pnlRFInfo";
            this.pnlRFInfo.Size = new System.Drawing.Size(263, 33);
            this.pnlRFInfo.TabIndex = 4;
            // 
            // lblRFInfo
            // 
            this.lblRFInfo.AutoSize = true;
            this.lblRFInfo.Location = new System.Drawing.Point(4, 8);
            this.lblRFInfo.Name = "lblRFInfo";
            this.lblRFInfo.Size = new System.Drawing.Size(220, 13);
            this.lblRFInfo.TabIndex = 0;
            this.lblRFInfo.Text = "Here the additional information will be placed.";
            // 
            // egbParameters
            // 
            this.egbParameters.Controls.Add(this.egbpParameters);
            this.egbParameters.Dock = System.Windows.Forms.DockStyle.Top;
            this.egbParameters.ExpandedSize = new System.Drawing.Size(582, 84);
            this.egbParameters.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            _BaseReportViewer_Fill_12.FontData.BoldAsString = "True";
            this.egbParameters.HeaderAppearance = _BaseReportViewer_Fill_12;
            this.egbParameters.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction
                .ExpandCollapse;
            this.egbParameters.Location = new System.Drawing.Point(0, 0);
            this.egbParameters.Name = "egbParameters";
            this.egbParameters.Size = new System.Drawing.Size(425, 84);
            this.egbParameters.SupportThemes = false;
            this.egbParameters.TabIndex = 1;
            this.egbParameters.TabStop = false;
            this.egbParameters.Text = "&Parameters:";
            this.egbParameters.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // egbpParameters
            // 
            this.egbpParameters.Controls.Add(this.tcToolBar);
            this.egbpParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.egbpParameters.Location = new System.Drawing.Point(2, 22);
            this.egbpParameters.Name = "egbpParameters";
            this.egbpParameters.Size = new System.Drawing.Size(421, 60);
            this.egbpParameters.TabIndex = 0;
            // 
            // tcToolBar
            // 
            this.tcToolBar.Controls.Add(this.tpcsMain);
            this.tcToolBar.Controls.Add(this.tpcMain);
            this.tcToolBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcToolBar.Location = new System.Drawing.Point(0, 0);
            this.tcToolBar.Name = "tcToolBar";
            this.tcToolBar.SharedControls.AddRange(new System.Windows.Forms.Control[]
                    {
                        this.btnGetReport});
            this.tcToolBar.SharedControlsPage = this.tpcsMain;
            this.tcToolBar.Size = new System.Drawing.Size(421, 60);
            this.tcToolBar.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.ExcelLike;
            this.tcToolBar.TabButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.tcToolBar.TabIndex = 0;
            _BaseReportViewer_Toolbars_Ultra_Web_Tab1.Key = "Primary";
            _BaseReportViewer_Toolbars_Ultra_Web_Tab1.TabPage = this.tpcMain;
            _BaseReportViewer_Toolbars_Ultra_Web_Tab1.Text = "tab1";
            this.tcToolBar.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
                        _BaseReportViewer_Toolbars_Ultra_Web_Tab1});
            this.tcToolBar.TabsPerRow = 1;
            this.tcToolBar.TabStop = false;
            this.tcToolBar.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2003;
            // 
            // tpcsMain
            // 
            this.tpcsMain.Controls.Add(this.btnGetReport);
            this.tpcsMain.Location = new System.Drawing.Point(-10000, -10000);
            this.tpcsMain.Name = "tpcsMain";
            this.tpcsMain.Size = new System.Drawing.Size(421, 60);
            // 
            // repViwer
            // 
            this.repViwer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.repViwer.LocalReport.ReportEmbeddedResource = "";
            this.repViwer.Location = new System.Drawing.Point(0, 84);
            this.repViwer.Name = "repViwer";
            this.repViwer.ShowCredentialPrompts = false;
            this.repViwer.ShowDocumentMapButton = false;
            this.repViwer.ShowParameterPrompts = false;
            this.repViwer.ShowPromptAreaButton = false;
            this.repViwer.ShowRefreshButton = false;
            this.repViwer.ShowStopButton = false;
            this.repViwer.Size = new System.Drawing.Size(425, 442);
            this.repViwer.TabIndex = 778;
            this.repViwer.TabStop = false;
            this.repViwer.RenderingComplete += new Microsoft.Reporting.WinForms.RenderingCompleteEventHandler
                (this.repViwer_RenderingComplete);
            this.repViwer.Print += new Microsoft.Reporting.WinForms.ReportPrintEventHandler(this.repViwer_Print);
            this.repViwer.Back += new Microsoft.Reporting.WinForms.BackEventHandler(this.repViwer_Back);
            this.repViwer.Drillthrough += new Microsoft.Reporting.WinForms.DrillthroughEventHandler
                (this.repViwer_Drillthrough);
            this.repViwer.PageNavigation += new
                Microsoft.Reporting.WinForms.PageNavigationEventHandler(this.repViwer_PageNavigation);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.repViwer);
            this.panel1.Controls.Add(this.egbParameters);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(289, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(425, 526);
            this.panel1.TabIndex = 779;
            // 
            // splMain
            // 
            this.splMain.Location = new System.Drawing.Point(289, 0);
            this.splMain.Name = "splMain";
            this.splMain.Size = new System.Drawing.Size(3, 526);
            this.splMain.TabIndex = 779;
            this.splMain.TabStop = false;
            // 
            // egbFilter
            // 
            this.egbFilter.Controls.Add(this.ultraExpandableGroupBoxPanel2);
            this.egbFilter.Dock = System.Windows.Forms.DockStyle.Left;
            this.egbFilter.ExpandedSize = new System.Drawing.Size(289, 526);
            _BaseReportViewer_Fill_13.Image = resources.GetObject("appearance15.Image");
            this.egbFilter.HeaderAppearance = _BaseReportViewer_Fill_13;
            this.egbFilter.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction
                .ExpandCollapse;
            this.egbFilter.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.RightBottom;
            this.egbFilter.Location = new System.Drawing.Point(0, 0);
            this.egbFilter.Name = "egbFilter";
            this.egbFilter.Size = new System.Drawing.Size(289, 526);
            this.egbFilter.SupportThemes = false;
            this.egbFilter.TabIndex = 780;
            this.egbFilter.TabStop = false;
            this.egbFilter.Text = "  Report &Options";
            this.egbFilter.VerticalTextOrientation = Infragistics.Win.Misc.GroupBoxVerticalTextOrientation
                .Rotated270Degrees;
            this.egbFilter.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Windows7;
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.splBottom);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.exbLinkedReport);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.tcFilter);
            this.ultraExpandableGroupBoxPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel2.Location = new System.Drawing.Point(20, 2);
            this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            this.ultraExpandableGroupBoxPanel2.Size = new System.Drawing.Size(267, 522);
            this.ultraExpandableGroupBoxPanel2.TabIndex = 0;
            // 
            // splBottom
            // 
            this.splBottom.Dock = System.Windows.Forms.DockStyle.Top;
            this.splBottom.Location = new System.Drawing.Point(0, 310);
            this.splBottom.Name = "splBottom";
            this.splBottom.Size = new System.Drawing.Size(267, 3);
            this.splBottom.TabIndex = 3;
            this.splBottom.TabStop = false;
            // 
            // exbLinkedReport
            // 
            _BaseReportViewer_Fill_14.Cursor = System.Windows.Forms.Cursors.Default;
            this.exbLinkedReport.Appearance = _BaseReportViewer_Fill_14;
            this.exbLinkedReport.Cursor = System.Windows.Forms.Cursors.Default;
            this.exbLinkedReport.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraExplorerBarGroup1.Key = "LinkedReports";
            ultraExplorerBarGroup1.Settings.HeaderButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            ultraExplorerBarGroup1.Text = "Related Reports";
            this.exbLinkedReport.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[]
                    {
                        ultraExplorerBarGroup1});
            this.exbLinkedReport.GroupSettings.HeaderButtonStyle = Infragistics.Win.UIElementButtonStyle
                .WindowsVistaButton;
            this.exbLinkedReport.GroupSettings.HotTracking = Infragistics.Win.DefaultableBoolean.False;
            this.exbLinkedReport.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle
                .Office2007ButtonForm;
            this.exbLinkedReport.ItemSettings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle
                .ImageWithTextTile;
            this.exbLinkedReport.Location = new System.Drawing.Point(0, 310);
            this.exbLinkedReport.Name = "exbLinkedReport";
            this.exbLinkedReport.Size = new System.Drawing.Size(267, 212);
            this.exbLinkedReport.StateButtonCheckStyle = Infragistics.Win.UltraWinExplorerBar
                .StateButtonCheckStyle.Check;
            this.exbLinkedReport.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle
                .Listbar;
            this.exbLinkedReport.TabIndex = 0;
            // 
            // tcFilter
            // 
            this.tcFilter.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcFilter.Controls.Add(this.tpcAdvToolBar);
            this.tcFilter.Controls.Add(this.tpcReportFilter);
            this.tcFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.tcFilter.Location = new System.Drawing.Point(0, 0);
            this.tcFilter.Name = "tcFilter";
            this.tcFilter.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcFilter.ShowTabListButton = Infragistics.Win.DefaultableBoolean.False;
            this.tcFilter.Size = new System.Drawing.Size(267, 310);
            this.tcFilter.TabIndex = 4;
            utbFilterSettings.Key = "AdvancedParameters";
            utbFilterSettings.TabPage = this.tpcAdvToolBar;
            utbFilterSettings.Text = "A&dvanced Parameters";
            utbReportFilter.Key = "ReportFilter";
            utbReportFilter.TabPage = this.tpcReportFilter;
            utbReportFilter.Text = "&Report Filter";
            this.tcFilter.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
                        utbFilterSettings,
                        utbReportFilter});
            this.tcFilter.TabStop = false;
            this.tcFilter.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Excel;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(263, 287);
            // 
            // BaseReportViewer
            // 
            this.AcceptButton = this.btnGetReport;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 526);
            this.Controls.Add(this.splMain);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.egbFilter);
            this.MinimumSize = new System.Drawing.Size(590, 555);
            this.Name = "BaseReportViewer";
            this.Text = "BaseReportViewer";
            this.Load += new System.EventHandler(this.BaseReportViewer_Load);
            this.Controls.SetChildIndex(this.egbFilter, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            this.Controls.SetChildIndex(this.splMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            this.tpcMain.ResumeLayout(false);
            this.tpcAdvToolBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcAdvToolBar)).EndInit();
            this.tcAdvToolBar.ResumeLayout(false);
            this.tpcReportFilter.ResumeLayout(false);
            this.pnlRFTop.ResumeLayout(false);
            this.pnlRFTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugFilter)).EndInit();
            this.pnlRFBody.ResumeLayout(false);
            this.pnlRFBody.PerformLayout();
            this.tsReportFilter.ResumeLayout(false);
            this.tsReportFilter.PerformLayout();
            this.pnlRFInfo.ResumeLayout(false);
            this.pnlRFInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbParameters)).EndInit();
            this.egbParameters.ResumeLayout(false);
            this.egbpParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcToolBar)).EndInit();
            this.tcToolBar.ResumeLayout(false);
            this.tpcsMain.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.egbFilter)).EndInit();
            this.egbFilter.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exbLinkedReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcFilter)).EndInit();
            this.tcFilter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel egbpParameters;
        public Infragistics.Win.UltraWinTabControl.UltraTabControl tcToolBar;
        public Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage tpcsMain;
        public Infragistics.Win.UltraWinTabControl.UltraTabPageControl tpcMain;
        public Microsoft.Reporting.WinForms.ReportViewer repViwer;
        public Infragistics.Win.Misc.UltraExpandableGroupBox egbParameters;
        public System.Windows.Forms.Button btnGetReport;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Splitter splMain;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
        private System.Windows.Forms.Splitter splBottom;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar exbLinkedReport;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tpcAdvToolBar;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tpcReportFilter;
        private System.Windows.Forms.Panel pnlRFTop;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugFilter;
        private System.Windows.Forms.Panel pnlRFBody;
        private System.Windows.Forms.ToolStrip tsReportFilter;
        private System.Windows.Forms.ToolStripButton tbtnClearAll;
        private System.Windows.Forms.ToolStripButton tbtnClearCondition;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tbtnAplly;
        protected Infragistics.Win.Misc.UltraExpandableGroupBox egbFilter;
        protected Infragistics.Win.UltraWinTabControl.UltraTabControl tcAdvToolBar;
        protected Infragistics.Win.UltraWinTabControl.UltraTabControl tcFilter;
        protected Infragistics.Win.UltraWinTabControl.UltraTabPageControl ci;
        private System.Windows.Forms.Label lblFilterState;
        private System.Windows.Forms.Panel pnlRFInfo;
        private System.Windows.Forms.Label lblRFInfo;


    }
}
