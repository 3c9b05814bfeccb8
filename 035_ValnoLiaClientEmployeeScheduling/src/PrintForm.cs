/*
 * Shows a schedule report for one or more employees over a chosen date range, using a hidden
 * Scheduler control to compute conflicts and produce the report rows. The form works either from a
 * parent ScheduleHelper, with employees pre-checked from the parent, or in a single-employee mode
 * built from an employee id. On load, the employee grid is filled and pre-checked. Submit then
 * reloads the parent schedule, copies its events and filter into the scheduler's own helper, and
 * recomputes conflicts. It fills a ScheduleDataDataTable and binds it to an embedded RDLC report
 * in the ReportViewer.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinGrid;
using Microsoft.Reporting.WinForms;
using MelreVex.Wireless.Client;
using static ValnoLia.EmployeeScheduling.Contract.EventReportSchema;
using ValnoLia.Localization;
using Infragistics.Win.UltraWinTabControl;

namespace ValnoLia.Client.EmployeeScheduling
{
    public class PrintForm : LocalizationFormBase
    {
        /// <summary>
        /// Supplies the employee lists, the view filter and the loaded events. In single-employee
        /// mode it stays null until PrintForm_Load assigns it from scheduler1.
        /// </summary>
        private ScheduleHelper parentFormHelper;
        /// <summary>
        /// Helper of the hidden scheduler1; the report data is built from it, so it is only usable
        /// after PrintForm_Load.
        /// </summary>
        private ScheduleHelper localHelper;
        private DateTime startDate;
        private DateTime endDate;

        /// <summary>
        /// While false, ultraGrid1_BeforeCellUpdate ignores check changes, so edits made during
        /// loading are not passed to localHelper by that handler.
        /// </summary>
        private bool formLoadedFlag;

        /// <summary>
        /// Set only by the employee-id constructor; it hides the options panel, fixes the filter
        /// flags and sets the caption to "My Schedule".
        /// </summary>
        private bool isOneEmployeeMode;

        private System.ComponentModel.IContainer components;
        public UltraDayView ultraDayView1;
        private UltraGrid ultraGrid1;
        private Scheduler scheduler1;
        private UltraMonthViewMulti ultraMonthViewMulti1;
        private DateTimePicker edEndDate;
        private Label label2;
        private DateTimePicker edStartDate;
        private Label label1;
        protected Infragistics.Win.Misc.UltraExpandableGroupBox egbFilter;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
        private Splitter splBottom;
        public Infragistics.Win.Misc.UltraExpandableGroupBox egbParameters;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel egbpParameters;
        public UltraTabControl tcToolBar;
        public UltraTabSharedControlsPage tpcsMain;
        public Button btnGetReport;
        public UltraTabPageControl tpcMain;
        private ReportViewer repViwer;
        protected UltraTabControl tcFilter;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl tpcAdvToolBar;
        protected UltraTabControl tcAdvToolBar;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        protected UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl tpcReportFilter;
        private Panel pnlRFTop;
        private UltraGrid ugFilter;
        private Panel pnlRFBody;
        private Label lblFilterState;
        private ToolStrip tsReportFilter;
        private ToolStripButton tbtnClearAll;
        private ToolStripButton tbtnClearCondition;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tbtnAplly;
        private Panel pnlRFInfo;
        private Label lblRFInfo;

        /// <summary>
        /// Stays -1 unless the single-employee constructor sets it, and is read only in that mode.
        /// </summary>
        private int EmployeeId = -1;

        /// <summary>
        /// Multi-employee mode: the checked employees and filter come from the parent helper.
        /// </summary>
        public PrintForm(ScheduleHelper helper, DateTime startDate, DateTime endDate)
        {
            this.formLoadedFlag = false;
            InitializeComponent();
            this.parentFormHelper = helper;
            this.startDate = startDate;
            this.endDate = endDate;
        }

        /// <summary>
        /// Single-employee mode: no helper is passed, so PrintForm_Load must create one before
        /// anything reads parentFormHelper.
        /// </summary>
        public PrintForm(DateTime startDate, DateTime endDate, int employeeId)
        {
            this.formLoadedFlag = false;
            InitializeComponent();
            this.startDate = startDate;
            this.endDate = endDate;
            this.isOneEmployeeMode = true;
            this.EmployeeId = employeeId;
        }

        void SetIcon()
        {
            // Relies on ParentForm being set when the form loads.
            this.Icon = this.ParentForm.Icon;
        }

        /// <summary>
        /// Rows whose "Id" is in the list get "Check" set to true and are registered with
        /// localHelper. Other rows are left as they are, so nothing is unchecked. Requires
        /// localHelper to be assigned and the grid to be bound.
        /// </summary>
        private void PreSelectEmployees()
        {
            List<int> checkedEmployeeIds;
            if (isOneEmployeeMode)
            {
                checkedEmployeeIds = new List<int>();
                checkedEmployeeIds.Add(EmployeeId);
            }
            else
            {
                checkedEmployeeIds = parentFormHelper.GetCheckedEmployeeIds();
            }
            foreach (UltraGridRow row in ultraGrid1.Rows)
            {
                int employeeId = (int) row.Cells["Id"].Value;
                if (checkedEmployeeIds.Contains(employeeId))
                {
                    row.Cells["Check"].Value = true;
                    localHelper.CheckEmployeeOnGrid(row, true);
                }
            }
        }

        /// <summary>
        /// Order matters: scheduler1.Init must run before either GetHelper call. parentFormHelper
        /// must exist before the grid is bound. localHelper must exist before PreSelectEmployees.
        /// </summary>
        void PrintForm_Load(object sender, EventArgs e)
        {
            SetIcon();
            edStartDate.Value = startDate;
            edEndDate.Value = endDate;

            //hide scheduler
            scheduler1.Top = 5000;
            // The viewer fills the client area, and moving scheduler1 down to Top 5000 keeps it
            // out of sight while it still does the calculation.
            repViwer.Dock = DockStyle.Fill;

            //tuning scheduler 
            scheduler1.Init(false);
            scheduler1.ultraCalendarInfo1.MaxSelectedDays = 365;

            if (isOneEmployeeMode)
            {
                parentFormHelper = scheduler1.GetHelper();
                this.Text = "My Schedule";
            }

            // The InactiveEmployees filter flag picks the employee list shown, so inactive
            // employees appear only when the filter allows them.
            if (parentFormHelper.viewFilter.InactiveEmployees)
            {
                ultraGrid1.DataSource = parentFormHelper.AllEmployees;
            }
            else
            {
                ultraGrid1.DataSource = parentFormHelper.Employees;
            }

            //set grid formating
            parentFormHelper.FormatEmployeeGrid(ultraGrid1);

            this.localHelper = scheduler1.GetHelper();
            // The first pass runs with formLoadedFlag false, so the grid handler skips these
            // updates. The second pass runs after the flag is set.
            PreSelectEmployees();
            formLoadedFlag = true;

            PreSelectEmployees();

            if (isOneEmployeeMode)
            {
                egbFilter.Visible = false;
            }
        }

        /// <summary>
        /// Truncating to Date drops the time part. An equal start and end is accepted as a one-day
        /// range, and only start after end is rejected.
        /// </summary>
        private void RunReport()
        {
            startDate = edStartDate.Value.Date;
            endDate = edEndDate.Value.Date;

            if (startDate > endDate)
            {
                DictionaryFasade.Warn(ResourceMessage.dateRangeError);
                return;
            }

            // The parent loads the new range first, so its events are copied into localHelper too.
            parentFormHelper.LoadSchedule(startDate, endDate);
            localHelper.AddEvents(parentFormHelper.Events);
            localHelper.viewFilter = parentFormHelper.viewFilter;
            if (isOneEmployeeMode)
            {
                // Single-employee mode forces a fixed filter: all event and time-off kinds on,
                // conflicts-only off, inactive employees and uncommitted events off.
                localHelper.viewFilter.ConflictEventsOnly = false;
                localHelper.viewFilter.CorporateEvent = true;
                localHelper.viewFilter.AvailApprovedTimeOff = true;
                localHelper.viewFilter.AvailRequestedTimeOff = true;
                localHelper.viewFilter.HomeApprovedTimeOff = true;
                localHelper.viewFilter.HomeRequestedTimeOff = true;
                localHelper.viewFilter.InactiveEmployees = false;
                localHelper.viewFilter.UncommitedEvents = false;
                localHelper.viewFilter.WorkTime = true;
            }
            // Conflicts are loaded, cleared, then reassigned by kind (overtime, event, location)
            // before ApplyFilter, so the filter sees the final conflict state.
            localHelper.LoadConflicts();
            localHelper.ClearConflicts();
            localHelper.AssignOvertimeConflicts();
            localHelper.AssignEventConflicts();
            localHelper.AssignLocationConflits();
            localHelper.ApplyFilter();

            // The selected dates set the range FillReportData reads from the scheduler.
            scheduler1.SelectDates(startDate, endDate);

            ScheduleDataDataTable schedule = new ScheduleDataDataTable();
            scheduler1.FillReportData(schedule,startDate,endDate);

            // The report definition is chosen before any parameters are set, because SetParameters
            // acts on the current definition.
            SetReportDocument("ScheduleByEmployee.rdlc", schedule);

            SetMainParam("pDateFrom", startDate);
            SetMainParam("pDateTo", endDate);

            if (isOneEmployeeMode)
            {
                SetMainParam("pCaption", "My Schedule");
            }

            repViwer.RefreshReport();
        }

        /// <summary>
        /// Exact, case-sensitive comparison of names over the viewer's current data sources.
        /// </summary>
        protected bool DataSourceContains(string pName)
        {
            foreach (ReportDataSource item in repViwer.LocalReport.DataSources)
            {
                if (item.Name == pName)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Skips a name that is already registered, so the first table bound under a name is kept.
        /// SetReportDocument clears the list first, so each run binds fresh tables.
        /// </summary>
        private void SetMainDataSource(string pName, System.Data.DataTable dataSource)
        {
            if (!DataSourceContains(pName))
            {
                // Creta datasourse mapped to datatable 
                ReportDataSource reportDataSource1 = new ReportDataSource(pName, dataSource);
                repViwer.LocalReport.DataSources.Add(reportDataSource1);
            }
        }

        /// <summary>
        /// A null value becomes an empty string; any other value is sent as its ToString text, so
        /// DateTime values use the current culture's format.
        /// </summary>
        public void SetMainParam(string pName, object Value)
        {
            string tmp = string.Empty;
            if (Value != null)
            {
                tmp = Value.ToString();
            }
            repViwer.LocalReport.SetParameters(new ReportParameter(pName, tmp));
        }

        public void SetReportDocument(string reportName, System.Data.DataTable dataTable)
        {
            // For example, namespace "ValnoLia.Client.EmployeeScheduling" and
            // "ScheduleByEmployee.rdlc" give
            // "ValnoLia.Client.EmployeeScheduling.Schedule.ScheduleByEmployee.rdlc". GetType() uses
            // the runtime type's namespace.
            repViwer.LocalReport.ReportEmbeddedResource = string.Format("{0}." + "Schedule." + reportName, GetType().Namespace);
            // Both data source names below must match the dataset names declared in the RDLC, or
            // the report cannot bind them.
            repViwer.LocalReport.DataSources.Clear();

            SetMainDataSource("ValnoLia_EmployeeScheduling_Contract_ScheduleDataDataTable", dataTable);
            SetMainDataSource("WW_Common_Data_ww_MyCompanyDataTable", WirelessClient.ApplicationClient.dataset.ww_MyCompany);
            SetMainParam("pPrintedDate", DateTime.Now);
        }

        /// <summary>
        /// Ends in Normal display mode at percent zoom before refreshing; RunReport calls the
        /// viewer's refresh directly instead of this method.
        /// </summary>
        public void RefreshReport()
        {
            repViwer.SetDisplayMode(DisplayMode.PrintLayout);
            repViwer.SetDisplayMode(DisplayMode.Normal);
            repViwer.ZoomMode = ZoomMode.PageWidth;
            repViwer.ZoomMode = ZoomMode.Percent;
            repViwer.RefreshReport();
        }

        /// <summary>
        /// Only the "Check" column is handled; its new value is cast to bool and passed to
        /// localHelper for that row.
        /// </summary>
        private void ultraGrid1_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            if (!formLoadedFlag)
            {
                return;
            }
            if (e.Cell.Column.Key == "Check")
            {
                bool newValue = (bool) e.NewValue;
                localHelper.CheckEmployeeOnGrid(e.Cell.Row, newValue);
            }
        }

        private void ultraGrid1_MouseMove(object sender, MouseEventArgs e)
        {
            // Commits pending cell edits on every mouse move, so a clicked check box reaches the
            // bound data without leaving the cell.
            ultraGrid1.UpdateData();
        }

        private void btnGetReport_Click(object sender, EventArgs e)
        {
            RunReport();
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
        /// The report filter tab is hidden and its panel disabled here, and no handlers are
        /// attached to its buttons. The only events wired are the grid's mouse-move and cell-update
        /// handlers, the Submit click and the form load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            UltraTab ultraTab1 = new UltraTab();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintForm));
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            UltraTab ultraTab2 = new UltraTab();
            UltraTab ultraTab3 = new UltraTab();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            UltraTab ultraTab4 = new UltraTab();
            this.ultraTabPageControl1 = new UltraTabPageControl();
            this.ultraGrid1 = new UltraGrid();
            this.tpcAdvToolBar = new UltraTabPageControl();
            this.tcAdvToolBar = new UltraTabControl();
            this.ultraTabSharedControlsPage2 = new UltraTabSharedControlsPage();
            this.tpcReportFilter = new UltraTabPageControl();
            this.pnlRFTop = new Panel();
            this.ugFilter = new UltraGrid();
            this.pnlRFBody = new Panel();
            this.lblFilterState = new Label();
            this.tsReportFilter = new ToolStrip();
            this.tbtnClearAll = new ToolStripButton();
            this.tbtnClearCondition = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tbtnAplly = new ToolStripButton();
            this.pnlRFInfo = new Panel();
            this.lblRFInfo = new Label();
            this.tpcMain = new UltraTabPageControl();
            this.edEndDate = new DateTimePicker();
            this.label2 = new Label();
            this.edStartDate = new DateTimePicker();
            this.label1 = new Label();
            this.btnGetReport = new Button();
            this.ultraDayView1 = new UltraDayView();
            this.scheduler1 = new Scheduler();
            this.ultraMonthViewMulti1 = new UltraMonthViewMulti();
            this.egbFilter = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tcFilter = new UltraTabControl();
            this.ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
            this.splBottom = new Splitter();
            this.egbParameters = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.egbpParameters = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tcToolBar = new UltraTabControl();
            this.tpcsMain = new UltraTabSharedControlsPage();
            this.repViwer = new ReportViewer();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            this.tpcAdvToolBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcAdvToolBar)).BeginInit();
            this.tcAdvToolBar.SuspendLayout();
            this.tpcReportFilter.SuspendLayout();
            this.pnlRFTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugFilter)).BeginInit();
            this.pnlRFBody.SuspendLayout();
            this.tsReportFilter.SuspendLayout();
            this.pnlRFInfo.SuspendLayout();
            this.tpcMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDayView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraMonthViewMulti1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbFilter)).BeginInit();
            this.egbFilter.SuspendLayout();
            this.ultraExpandableGroupBoxPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcFilter)).BeginInit();
            this.tcFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbParameters)).BeginInit();
            this.egbParameters.SuspendLayout();
            this.egbpParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcToolBar)).BeginInit();
            this.tcToolBar.SuspendLayout();
            this.tpcsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.ultraGrid1);
            this.ultraTabPageControl1.Location = new Point(0, 0);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new Size(299, 416);
            // 
            // ultraGrid1
            // 
            appearance1.BackColor = SystemColors.Window;
            appearance1.BorderColor = SystemColors.InactiveCaption;
            this.ultraGrid1.DisplayLayout.Appearance = appearance1;
            this.ultraGrid1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = SystemColors.ActiveBorder;
            appearance2.BackColor2 = SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = SystemColors.Window;
            this.ultraGrid1.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = SystemColors.GrayText;
            this.ultraGrid1.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ultraGrid1.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = SystemColors.ControlLightLight;
            appearance4.BackColor2 = SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = SystemColors.GrayText;
            this.ultraGrid1.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ultraGrid1.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid1.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = SystemColors.Window;
            appearance5.ForeColor = SystemColors.ControlText;
            this.ultraGrid1.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = SystemColors.Highlight;
            appearance6.ForeColor = SystemColors.HighlightText;
            this.ultraGrid1.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = SystemColors.Window;
            this.ultraGrid1.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGrid1.DisplayLayout.Override.CellAppearance = appearance8;
            this.ultraGrid1.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.ultraGrid1.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = SystemColors.Control;
            appearance9.BackColor2 = SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = SystemColors.Window;
            this.ultraGrid1.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlign = Infragistics.Win.HAlign.Left;
            this.ultraGrid1.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ultraGrid1.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.ultraGrid1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = SystemColors.Window;
            appearance11.BorderColor = Color.Silver;
            this.ultraGrid1.DisplayLayout.Override.RowAppearance = appearance11;
            this.ultraGrid1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = SystemColors.ControlLight;
            this.ultraGrid1.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ultraGrid1.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.ultraGrid1.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.ultraGrid1.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.ultraGrid1.Dock = DockStyle.Fill;
            this.ultraGrid1.Location = new Point(0, 0);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new Size(299, 416);
            this.ultraGrid1.TabIndex = 0;
            this.ultraGrid1.Text = "ultraGrid1";
            this.ultraGrid1.MouseMove += new MouseEventHandler(this.ultraGrid1_MouseMove);
            this.ultraGrid1.BeforeCellUpdate += new BeforeCellUpdateEventHandler(this.ultraGrid1_BeforeCellUpdate);
            // 
            // tpcAdvToolBar
            // 
            this.tpcAdvToolBar.Controls.Add(this.tcAdvToolBar);
            this.tpcAdvToolBar.Location = new Point(2, 21);
            this.tpcAdvToolBar.Name = "tpcAdvToolBar";
            this.tpcAdvToolBar.Size = new Size(299, 416);
            // 
            // tcAdvToolBar
            // 
            this.tcAdvToolBar.Controls.Add(this.ultraTabSharedControlsPage2);
            this.tcAdvToolBar.Controls.Add(this.ultraTabPageControl1);
            this.tcAdvToolBar.Dock = DockStyle.Fill;
            this.tcAdvToolBar.Location = new Point(0, 0);
            this.tcAdvToolBar.Name = "tcAdvToolBar";
            this.tcAdvToolBar.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.tcAdvToolBar.Size = new Size(299, 416);
            this.tcAdvToolBar.Style = (UltraTabControlStyle)8;
            this.tcAdvToolBar.TabButtonStyle = (Infragistics.Win.UIElementButtonStyle)15;
            this.tcAdvToolBar.TabIndex = 1;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "tab1";
            this.tcAdvToolBar.Tabs.AddRange(new UltraTab[] {
            ultraTab1});
            this.tcAdvToolBar.TabsPerRow = 1;
            this.tcAdvToolBar.TabStop = false;
            this.tcAdvToolBar.ViewStyle = (Infragistics.Win.UltraWinTabControl.ViewStyle)1;
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new Size(299, 416);
            // 
            // tpcReportFilter
            // 
            this.tpcReportFilter.Controls.Add(this.pnlRFTop);
            this.tpcReportFilter.Location = new Point(-10000, -10000);
            this.tpcReportFilter.Name = "tpcReportFilter";
            this.tpcReportFilter.Size = new Size(299, 416);
            // 
            // pnlRFTop
            // 
            this.pnlRFTop.Controls.Add(this.ugFilter);
            this.pnlRFTop.Controls.Add(this.pnlRFBody);
            this.pnlRFTop.Controls.Add(this.pnlRFInfo);
            this.pnlRFTop.Dock = DockStyle.Fill;
            this.pnlRFTop.Enabled = false;
            this.pnlRFTop.Location = new Point(0, 0);
            this.pnlRFTop.Name = "pnlRFTop";
            this.pnlRFTop.Size = new Size(299, 416);
            this.pnlRFTop.TabIndex = 0;
            // 
            // ugFilter
            // 
            appearance13.BackColor = SystemColors.Window;
            appearance13.BorderColor = SystemColors.InactiveCaption;
            this.ugFilter.DisplayLayout.Appearance = appearance13;
            this.ugFilter.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugFilter.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = SystemColors.ActiveBorder;
            appearance14.BackColor2 = SystemColors.ControlDark;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance14.BorderColor = SystemColors.Window;
            this.ugFilter.DisplayLayout.GroupByBox.Appearance = appearance14;
            appearance15.ForeColor = SystemColors.GrayText;
            this.ugFilter.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
            this.ugFilter.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugFilter.DisplayLayout.GroupByBox.Hidden = true;
            appearance16.BackColor = SystemColors.ControlLightLight;
            appearance16.BackColor2 = SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance16.ForeColor = SystemColors.GrayText;
            this.ugFilter.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
            this.ugFilter.DisplayLayout.MaxColScrollRegions = 1;
            this.ugFilter.DisplayLayout.MaxRowScrollRegions = 1;
            appearance17.BackColor = SystemColors.Window;
            appearance17.ForeColor = SystemColors.ControlText;
            this.ugFilter.DisplayLayout.Override.ActiveCellAppearance = appearance17;
            appearance18.BackColor = SystemColors.Highlight;
            appearance18.ForeColor = SystemColors.HighlightText;
            this.ugFilter.DisplayLayout.Override.ActiveRowAppearance = appearance18;
            this.ugFilter.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugFilter.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance19.BackColor = SystemColors.Window;
            this.ugFilter.DisplayLayout.Override.CardAreaAppearance = appearance19;
            appearance20.BorderColor = Color.Silver;
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugFilter.DisplayLayout.Override.CellAppearance = appearance20;
            this.ugFilter.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.ugFilter.DisplayLayout.Override.CellPadding = 0;
            appearance21.BackColor = SystemColors.Control;
            appearance21.BackColor2 = SystemColors.ControlDark;
            appearance21.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance21.BorderColor = SystemColors.Window;
            this.ugFilter.DisplayLayout.Override.GroupByRowAppearance = appearance21;
            appearance22.TextHAlign = Infragistics.Win.HAlign.Left;
            this.ugFilter.DisplayLayout.Override.HeaderAppearance = appearance22;
            this.ugFilter.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.ugFilter.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance23.BackColor = SystemColors.Window;
            appearance23.BorderColor = Color.Silver;
            this.ugFilter.DisplayLayout.Override.RowAppearance = appearance23;
            this.ugFilter.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance24.BackColor = SystemColors.ControlLight;
            this.ugFilter.DisplayLayout.Override.TemplateAddRowAppearance = appearance24;
            this.ugFilter.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.ugFilter.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.ugFilter.Dock = DockStyle.Fill;
            this.ugFilter.Location = new Point(0, 36);
            this.ugFilter.Name = "ugFilter";
            this.ugFilter.Size = new Size(299, 347);
            this.ugFilter.TabIndex = 3;
            this.ugFilter.Text = "ultraGrid1";
            // 
            // pnlRFBody
            // 
            this.pnlRFBody.AutoSize = true;
            this.pnlRFBody.Controls.Add(this.lblFilterState);
            this.pnlRFBody.Controls.Add(this.tsReportFilter);
            this.pnlRFBody.Dock = DockStyle.Top;
            this.pnlRFBody.Location = new Point(0, 0);
            this.pnlRFBody.Name = "pnlRFBody";
            this.pnlRFBody.Size = new Size(299, 36);
            this.pnlRFBody.TabIndex = 2;
            // 
            // lblFilterState
            // 
            this.lblFilterState.AutoSize = true;
            this.lblFilterState.BackColor = SystemColors.Control;
            this.lblFilterState.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.lblFilterState.ForeColor = Color.Green;
            this.lblFilterState.Location = new Point(153, 13);
            this.lblFilterState.Name = "lblFilterState";
            this.lblFilterState.Size = new Size(61, 16);
            this.lblFilterState.TabIndex = 5;
            this.lblFilterState.Text = "Filtered";
            this.lblFilterState.Visible = false;
            // 
            // tsReportFilter
            // 
            this.tsReportFilter.Items.AddRange(new ToolStripItem[] {
            this.tbtnClearAll,
            this.tbtnClearCondition,
            this.toolStripSeparator1,
            this.tbtnAplly});
            this.tsReportFilter.Location = new Point(0, 0);
            this.tsReportFilter.Name = "tsReportFilter";
            this.tsReportFilter.Size = new Size(299, 36);
            this.tsReportFilter.TabIndex = 4;
            this.tsReportFilter.Text = "toolStrip1";
            // 
            // tbtnClearAll
            // 
            this.tbtnClearAll.Image = ((Image)(resources.GetObject("tbtnClearAll.Image")));
            this.tbtnClearAll.ImageTransparentColor = Color.Magenta;
            this.tbtnClearAll.Name = "tbtnClearAll";
            this.tbtnClearAll.Size = new Size(36, 33);
            this.tbtnClearAll.Text = "&Clear";
            this.tbtnClearAll.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // tbtnClearCondition
            // 
            this.tbtnClearCondition.Image = ((Image)(resources.GetObject("tbtnClearCondition.Image")));
            this.tbtnClearCondition.ImageTransparentColor = Color.Magenta;
            this.tbtnClearCondition.Name = "tbtnClearCondition";
            this.tbtnClearCondition.Size = new Size(84, 33);
            this.tbtnClearCondition.Text = "&Clear Condition";
            this.tbtnClearCondition.TextImageRelation = TextImageRelation.ImageAboveText;
            this.tbtnClearCondition.Visible = false;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 36);
            // 
            // tbtnAplly
            // 
            this.tbtnAplly.Image = ((Image)(resources.GetObject("tbtnAplly.Image")));
            this.tbtnAplly.ImageTransparentColor = Color.Magenta;
            this.tbtnAplly.Name = "tbtnAplly";
            this.tbtnAplly.Size = new Size(38, 33);
            this.tbtnAplly.Text = "&Apply";
            this.tbtnAplly.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // pnlRFInfo
            // 
            this.pnlRFInfo.Controls.Add(this.lblRFInfo);
            this.pnlRFInfo.Dock = DockStyle.Bottom;
            this.pnlRFInfo.Location = new Point(0, 383);
            this.pnlRFInfo.Name = "pnlRFInfo";
            this.pnlRFInfo.Size = new Size(299, 33);
            this.pnlRFInfo.TabIndex = 4;
            // 
            // lblRFInfo
            // 
            this.lblRFInfo.AutoSize = true;
            this.lblRFInfo.Location = new Point(4, 8);
            this.lblRFInfo.Name = "lblRFInfo";
            this.lblRFInfo.Size = new Size(220, 13);
            this.lblRFInfo.TabIndex = 0;
            this.lblRFInfo.Text = "Here the additional information will be placed.";
            // 
            // tpcMain
            // 
            this.tpcMain.Controls.Add(this.edEndDate);
            this.tpcMain.Controls.Add(this.label2);
            this.tpcMain.Controls.Add(this.edStartDate);
            this.tpcMain.Controls.Add(this.label1);
            this.tpcMain.Controls.Add(this.btnGetReport);
            this.tpcMain.Location = new Point(0, 0);
            this.tpcMain.Name = "tpcMain";
            this.tpcMain.Size = new Size(552, 60);
            // 
            // edEndDate
            // 
            this.edEndDate.CustomFormat = "MM/dd/yyyy";
            this.edEndDate.Format = DateTimePickerFormat.Custom;
            this.edEndDate.Location = new Point(184, 21);
            this.edEndDate.Name = "edEndDate";
            this.edEndDate.Size = new Size(101, 20);
            this.edEndDate.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Location = new Point(158, 25);
            this.label2.Name = "label2";
            this.label2.Size = new Size(20, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "To";
            // 
            // edStartDate
            // 
            this.edStartDate.CustomFormat = "MM/dd/yyyy";
            this.edStartDate.Format = DateTimePickerFormat.Custom;
            this.edStartDate.Location = new Point(49, 21);
            this.edStartDate.Name = "edStartDate";
            this.edStartDate.Size = new Size(100, 20);
            this.edStartDate.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Location = new Point(13, 25);
            this.label1.Name = "label1";
            this.label1.Size = new Size(30, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "From";
            // 
            // btnGetReport
            // 
            this.btnGetReport.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnGetReport.Image = ((Image)(resources.GetObject("btnGetReport.Image")));
            this.btnGetReport.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnGetReport.Location = new Point(444, 21);
            this.btnGetReport.Name = "btnGetReport";
            this.btnGetReport.Size = new Size(98, 26);
            this.btnGetReport.TabIndex = 777;
            this.btnGetReport.Text = "Submit";
            this.btnGetReport.Click += new EventHandler(this.btnGetReport_Click);
            // 
            // ultraDayView1
            // 
            this.ultraDayView1.Dock = DockStyle.Fill;
            this.ultraDayView1.GroupingStyle = (DayViewGroupingStyle)2;
            this.ultraDayView1.Location = new Point(0, 0);
            this.ultraDayView1.Name = "ultraDayView1";
            this.ultraDayView1.Size = new Size(292, 273);
            this.ultraDayView1.TabIndex = 0;
            this.ultraDayView1.Text = "ultraDayView1";
            // 
            // scheduler1
            // 
            this.scheduler1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.scheduler1.Location = new Point(329, 261);
            this.scheduler1.Name = "scheduler1";
            this.scheduler1.Size = new Size(550, 181);
            this.scheduler1.TabIndex = 3;
            // 
            // ultraMonthViewMulti1
            // 
            this.ultraMonthViewMulti1.BackColor = SystemColors.Window;
            this.ultraMonthViewMulti1.Enabled = false;
            this.ultraMonthViewMulti1.Location = new Point(609, 345);
            this.ultraMonthViewMulti1.Name = "ultraMonthViewMulti1";
            this.ultraMonthViewMulti1.Size = new Size(146, 130);
            this.ultraMonthViewMulti1.TabIndex = 4;
            this.ultraMonthViewMulti1.Visible = false;
            // 
            // egbFilter
            // 
            this.egbFilter.Controls.Add(this.ultraExpandableGroupBoxPanel2);
            this.egbFilter.Dock = DockStyle.Left;
            this.egbFilter.ExpandedSize = new Size(289, 526);
            appearance25.Image = resources.GetObject("appearance25.Image");
            this.egbFilter.HeaderAppearance = appearance25;
            this.egbFilter.HeaderClickAction = (Infragistics.Win.Misc.GroupBoxHeaderClickAction)2;
            this.egbFilter.HeaderPosition = (Infragistics.Win.Misc.GroupBoxHeaderPosition)10;
            this.egbFilter.Location = new Point(0, 0);
            this.egbFilter.Name = "egbFilter";
            this.egbFilter.Size = new Size(325, 446);
            this.egbFilter.SupportThemes = false;
            this.egbFilter.TabIndex = 781;
            this.egbFilter.TabStop = false;
            this.egbFilter.Text = "  Report &Options";
            this.egbFilter.VerticalTextOrientation = (Infragistics.Win.Misc.GroupBoxVerticalTextOrientation)2;
            this.egbFilter.ViewStyle = (Infragistics.Win.Misc.GroupBoxViewStyle)4;
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.tcFilter);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.splBottom);
            this.ultraExpandableGroupBoxPanel2.Dock = DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel2.Location = new Point(20, 2);
            this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            this.ultraExpandableGroupBoxPanel2.Size = new Size(303, 442);
            this.ultraExpandableGroupBoxPanel2.TabIndex = 0;
            // 
            // tcFilter
            // 
            this.tcFilter.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcFilter.Controls.Add(this.tpcAdvToolBar);
            this.tcFilter.Controls.Add(this.tpcReportFilter);
            this.tcFilter.Dock = DockStyle.Fill;
            this.tcFilter.Location = new Point(0, 3);
            this.tcFilter.Name = "tcFilter";
            this.tcFilter.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcFilter.ShowTabListButton = Infragistics.Win.DefaultableBoolean.False;
            this.tcFilter.Size = new Size(303, 439);
            this.tcFilter.TabIndex = 5;
            ultraTab2.Key = "AdvancedParameters";
            ultraTab2.TabPage = this.tpcAdvToolBar;
            ultraTab2.Text = "A&dvanced Parameters";
            ultraTab3.Key = "ReportFilter";
            ultraTab3.TabPage = this.tpcReportFilter;
            ultraTab3.Text = "&Report Filter";
            ultraTab3.Visible = false;
            this.tcFilter.Tabs.AddRange(new UltraTab[] {
            ultraTab2,
            ultraTab3});
            this.tcFilter.TabStop = false;
            this.tcFilter.ViewStyle = (Infragistics.Win.UltraWinTabControl.ViewStyle)2;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new Size(299, 416);
            // 
            // splBottom
            // 
            this.splBottom.Dock = DockStyle.Top;
            this.splBottom.Location = new Point(0, 0);
            this.splBottom.Name = "splBottom";
            this.splBottom.Size = new Size(303, 3);
            this.splBottom.TabIndex = 3;
            this.splBottom.TabStop = false;
            // 
            // egbParameters
            // 
            this.egbParameters.Controls.Add(this.egbpParameters);
            this.egbParameters.Dock = DockStyle.Top;
            this.egbParameters.ExpandedSize = new Size(582, 84);
            this.egbParameters.ExpansionIndicator = (Infragistics.Win.Misc.GroupBoxExpansionIndicator)1;
            appearance26.FontData.BoldAsString = "True";
            this.egbParameters.HeaderAppearance = appearance26;
            this.egbParameters.HeaderClickAction = (Infragistics.Win.Misc.GroupBoxHeaderClickAction)2;
            this.egbParameters.Location = new Point(325, 0);
            this.egbParameters.Name = "egbParameters";
            this.egbParameters.Size = new Size(556, 84);
            this.egbParameters.SupportThemes = false;
            this.egbParameters.TabIndex = 782;
            this.egbParameters.TabStop = false;
            this.egbParameters.Text = "&Parameters:";
            this.egbParameters.ViewStyle = (Infragistics.Win.Misc.GroupBoxViewStyle)2;
            // 
            // egbpParameters
            // 
            this.egbpParameters.Controls.Add(this.tcToolBar);
            this.egbpParameters.Dock = DockStyle.Fill;
            this.egbpParameters.Location = new Point(2, 22);
            this.egbpParameters.Name = "egbpParameters";
            this.egbpParameters.Size = new Size(552, 60);
            this.egbpParameters.TabIndex = 0;
            // 
            // tcToolBar
            // 
            this.tcToolBar.Controls.Add(this.tpcsMain);
            this.tcToolBar.Controls.Add(this.tpcMain);
            this.tcToolBar.Dock = DockStyle.Fill;
            this.tcToolBar.Location = new Point(0, 0);
            this.tcToolBar.Name = "tcToolBar";
            this.tcToolBar.SharedControls.AddRange(new Control[] {
            this.btnGetReport});
            this.tcToolBar.SharedControlsPage = this.tpcsMain;
            this.tcToolBar.Size = new Size(552, 60);
            this.tcToolBar.Style = (UltraTabControlStyle)8;
            this.tcToolBar.TabButtonStyle = (Infragistics.Win.UIElementButtonStyle)15;
            this.tcToolBar.TabIndex = 0;
            ultraTab4.Key = "Primary";
            ultraTab4.TabPage = this.tpcMain;
            ultraTab4.Text = "tab1";
            this.tcToolBar.Tabs.AddRange(new UltraTab[] {
            ultraTab4});
            this.tcToolBar.TabsPerRow = 1;
            this.tcToolBar.TabStop = false;
            this.tcToolBar.ViewStyle = (Infragistics.Win.UltraWinTabControl.ViewStyle)1;
            // 
            // tpcsMain
            // 
            this.tpcsMain.Controls.Add(this.btnGetReport);
            this.tpcsMain.Location = new Point(-10000, -10000);
            this.tpcsMain.Name = "tpcsMain";
            this.tpcsMain.Size = new Size(552, 60);
            // 
            // repViwer
            // 
            this.repViwer.Location = new Point(325, 84);
            this.repViwer.Name = "repViwer";
            this.repViwer.Size = new Size(556, 171);
            this.repViwer.TabIndex = 783;
            // 
            // PrintForm
            // 
            this.ClientSize = new Size(881, 446);
            this.Controls.Add(this.repViwer);
            this.Controls.Add(this.egbParameters);
            this.Controls.Add(this.egbFilter);
            this.Controls.Add(this.ultraMonthViewMulti1);
            this.Controls.Add(this.scheduler1);
            this.Name = "PrintForm";
            this.Text = "Schedule By Employee";
            this.Load += new EventHandler(this.PrintForm_Load);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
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
            this.tpcMain.ResumeLayout(false);
            this.tpcMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDayView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraMonthViewMulti1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbFilter)).EndInit();
            this.egbFilter.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcFilter)).EndInit();
            this.tcFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.egbParameters)).EndInit();
            this.egbParameters.ResumeLayout(false);
            this.egbpParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcToolBar)).EndInit();
            this.tcToolBar.ResumeLayout(false);
            this.tpcsMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
