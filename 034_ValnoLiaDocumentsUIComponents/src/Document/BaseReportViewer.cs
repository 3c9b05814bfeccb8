/*
 * Hosts a local report in a Microsoft ReportViewer and gives derived report screens a common
 * lifecycle. On load it merges the shared dataset, asks the server for related reports, builds the
 * filter grid and sets tab order, while subclasses override hooks such as PrepareControls,
 * CheckControls, FillReport, FillDrill and PrepareDrill. Submit checks store permission and the
 * subclass checks; returned data is merged into dataset by onSubmitResponse, whose AfterLoadData
 * reloads the filter grid, blanks cost data and refreshes the report. The report definition is
 * read from an embedded resource, passed through an optional MEF extension and localized before
 * loading, and its sub-reports are localized the same way. MainTable names the table bound as
 * dsMain, whose DefaultView carries both the sort and the row filter built from the Report Filter
 * grid, and the toolbar tab index tracks drillthrough depth for StartGetReport.
 */
using Infragistics.Win.UltraWinGrid;

namespace ValnoLia.Documents.UI.Components.Document
{
    using ValnoLia.Documents.UI.Components.Document.Control;
    using ValnoLia.Documents.UI.Components.Document.Sale;
    using ValnoLia.Documents.UI.Core;
    using ValnoLia.Documents.UI.Dictionaries;
    using ValnoLia.Contract.Extensions.DocumentFramework.Reports;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinExplorerBar;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinTabControl;
    using Microsoft.Reporting.WinForms;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;
    using WirelessClient;
    using WirelessClient.CommonLibrary.Permissions;
    using WW.Controls;
    using MelreVex.Wireless.Client;
    using wscommon;
    using wscommon.values;
    using Infragistics.Shared;
    using System.ComponentModel.Composition.Hosting;
    using System.ComponentModel.Composition;
    using WW.Common.Data;
    using System.Threading;

    /// <summary>
    /// Summary description for BaseReportViewer.
    /// </summary>
    public partial class BaseReportViewer : WirelessClient.WirelessBaseForm
    {
        /// <summary>
        /// Name of the dataset table bound to the report as dsMain and used for filtering, sorting,
        /// CSV export and the no-data check; an empty string turns those steps off.
        /// </summary>
        protected string MainTable = string.Empty;
        /// <summary>
        /// Column whose values AfterLoadData replaces with DBNull when HideCost is true; empty
        /// means no column is blanked.
        /// </summary>
        protected string CostColumn = string.Empty;
        /// <summary>
        /// Key sent to the related-reports procedure; RelatedReportsLoad replaces an empty value
        /// with the class name, and the value held in ReportIDEmpty skips the request.
        /// </summary>
        protected string ReportID = string.Empty;
        /// <summary>
        /// When true, BaseReportViewer_Load renumbers TabIndex of the direct children of every
        /// toolbar tab page by their position.
        /// </summary>
        protected bool AutoTabOrder = true;
        /// <summary>
        /// Sentinel compared with ReportID; a subclass that sets ReportID to this value gets no
        /// related-reports request, and PrepareFilter runs at once.
        /// </summary>
        protected string ReportIDEmpty = "Ignore";
        /// <summary>
        /// Full embedded resource path stored by the ReportName setter; Reset falls back to it when
        /// the viewer's own resource name is null or empty.
        /// </summary>
        private string reportName;
        /// <summary>
        /// Text of the "all" entry in store, carrier and user lists; the constructor replaces it
        /// with a localized string when one exists, and GetSelectedValue treats a combo box showing
        /// this text as having no specific choice.
        /// </summary>
        public string cnstAllAvialable = "<All Available>";
        /// <summary>
        /// Text of the "all" entry that BindComboEditor adds under key -1 and that heads the
        /// gateway-type list; localized like cnstAllAvialable.
        /// </summary>
        public string cnstAll = "<All>";
        /// <summary>
        /// Item signature whose permission decides HideCost; a user without it has CostColumn
        /// blanked.
        /// </summary>
        private const string cnstSignShowCost = "M026A002S001F001";

        /// <summary>
        /// One-shot timer that moves the print dialog out of the viewer's Print event; tPrintTick
        /// stops it before opening the dialog.
        /// </summary>
        private System.Windows.Forms.Timer tPrint = new System.Windows.Forms.Timer();
        /// <summary>
        /// Backing table of the Report Filter grid, one row per filterable column of MainTable; it
        /// stays null until PrepareFilter runs, and ReadFilterInfo does nothing while it is null.
        /// </summary>
        private System.Data.DataTable dtFilter;
        /// <summary>
        /// MEF import filled by Compose when the extensions assembly is present; LocalateReport
        /// passes each loaded report definition through its UpdateReport, and it stays null when
        /// the DLL is absent.
        /// </summary>
        [Import]
        private IReportViewerExtension ReportViewerExtension { get; set; }

        /// <summary>
        /// The file check means that without the DLL no Assembly.Load is attempted,
        /// ReportViewerExtension stays null and _container stays unset.
        /// </summary>
        private void Compose()
        {
            // Extensions load only when the DLL is in the application folder, and the imports are
            // filled before the controls are built.
            if (System.IO.File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Client.Extensions.dll")))
            {
                // The assembly is loaded by its full display name, which must resolve to the DLL
                // found by the check above.
                var catalog = new AssemblyCatalog(System.Reflection.Assembly.Load("Client.Extensions, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"));

                 // Create the CompositionContainer with the parts in the catalog.
                var batch = new CompositionBatch();
                // Adding this instance as a part is what lets Compose satisfy the [Import] on
                // ReportViewerExtension.
                batch.AddPart(this);
                 _container = new CompositionContainer(catalog);
                 _container.Compose(batch);
            }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Set only when Compose found the extensions DLL; null otherwise.
        /// </summary>
        private CompositionContainer _container;

        #region Constructor
        /// <summary>
        /// Parameterless constructor, also run first by the other constructors: composes
        /// extensions, builds the controls, attaches runtime-only handlers and replaces default
        /// captions with localized ones.
        /// </summary>
        public BaseReportViewer()
        {
            try
            {
                Compose();
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();
                if (!DesignMode)
                {
                    // Clearing the embedded resource name leaves the viewer with no report until
                    // the ReportName setter or Reset supplies one.
                    this.repViwer.LocalReport.ReportEmbeddedResource = string.Empty;

                    // Tick runs tPrintTick, which opens the print dialog after repViwer_Print has
                    // cancelled the viewer's own print.
                    this.tPrint.Tick += new EventHandler(this.tPrintTick);

                    // Shown gives subclasses the AfterShowForm hook once the form is first
                    // displayed.
                    this.Shown += new EventHandler(this.BaseReportViewer_Shown);

                    // KeyDown maps the Enter key to the Submit button.
                    this.KeyDown += new KeyEventHandler(this.BaseReportViewer_KeyDown);
                }


                // Each localized lookup returns null when no translation exists, and the built-in
                // default text is kept in that case.
                string sRsult = GetLocalizedString("AllAvialable/");
                cnstAllAvialable = sRsult == null ? cnstAllAvialable : sRsult;
                sRsult = GetLocalizedString("All/");
                cnstAll = sRsult == null ? cnstAll : sRsult;

                sRsult = this.GetLocalizedString("tbtnAplly/");
                if (sRsult != null)
                {
                    this.tbtnAplly.Text = sRsult;
                }
                sRsult = this.GetLocalizedString("tbtnClearAll/");
                if (sRsult != null)
                {
                    this.tbtnClearAll.Text = sRsult;
                }
                sRsult = this.GetLocalizedString("tbtnClearCondition/");
                if (sRsult != null)
                {
                    this.tbtnClearCondition.Text = sRsult;
                }

                // The explorer group is found by its designer key LinkedReports, the same key
                // AddReportLink and PrepareFilterPanel use.
                sRsult = this.GetLocalizedString("ultraExplorerBarGroup1/");
                if (sRsult != null)
                {
                    this.exbLinkedReport.Groups["LinkedReports"].Text = sRsult;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Stores the screen signature that every store and permission lookup in this class uses,
        /// then calls the base form's isAccessAllowed.
        /// </summary>
        public BaseReportViewer(string Signature)
            : this()
        {
            if (!this.DesignMode)
            {
                this.Signature = Signature;
                this.isAccessAllowed();
            }
            else
            {
                InitializeComponent();
            }
        }

        /// <summary>
        /// Makes the form an MDI child of the application client; ShowSalesReceipt later checks
        /// MdiParent to choose between Show and ShowDialog.
        /// </summary>
        public BaseReportViewer(ApplicationClient applicationClient, string Signature)
            : this(Signature)
        {
            this.applicationClient = applicationClient;
            this.MdiParent = applicationClient;
        }
        #endregion

        #region Events

        #region Form:BaseReportViewer
        /// <summary>
        /// The shared dataset is merged first so lookup tables such as ww_MyCompany exist before
        /// PrepareControls runs, related reports are requested next, and tab order is set last over
        /// the finished layout.
        /// </summary>
        private void BaseReportViewer_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                this.PrepareDataSet();
                this.RelatedReportsLoad();
                this.PrepareControls();
                if (AutoTabOrder) SetTabOrders();
            }
        }

        private void BaseReportViewer_Shown(object sender, EventArgs e)
        {
            this.AfterShowForm();
        }

        /// <summary>
        /// Stopping first makes the timer fire once per Print request, and the dialog opens outside
        /// the Print event that repViwer_Print cancelled.
        /// </summary>
        private void tPrintTick(object sender, EventArgs e)
        {
            this.tPrint.Stop();
            this.repViwer.PrintDialog();
        }

        /// <summary>
        /// Checks if the user pressed the Enter key in the BaseReportViewer.
        /// In that case the Submit button is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>        
        private void BaseReportViewer_KeyDown(object sender, KeyEventArgs e)
        {
            // Submit is triggered only while the button is enabled and visible, and PerformClick
            // routes through btnGetReport_Click so its store and control checks still run.
            if (e.KeyCode == Keys.Enter)
            {
                if (btnGetReport.Enabled && btnGetReport.Visible)
                {
                    // Handled keeps the Enter key from being processed further once Submit has
                    // been clicked.
                    e.Handled = true;

                    btnGetReport.PerformClick();
                }
            }
        }
        #endregion Events
        #region ReportViewer

        /// <summary>
        /// Every completed rendering ends the current report run through FinishReport.
        /// </summary>
        private void repViwer_RenderingComplete(object sender, RenderingCompleteEventArgs e)
        {
            FinishReport();
        }

        /// <summary>
        /// Handles the export drop-down: the CSV entry added in exportDDB_DropDownOpening writes
        /// MainTable directly, and any other entry is expected to carry a RenderingExtension in its
        /// Tag for the viewer's export dialog.
        /// </summary>
        private void exportDDB_DropDownItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Name == "exportCSV")
            {
                // Nothing is exported when no main table is named, there is no dataset, or the
                // named table is absent from it.
                if (string.IsNullOrEmpty(this.MainTable) || this.dataset == null || this.dataset.Tables[this.MainTable] == null)
                {
                    return;
                }

                SaveFileDialog sfd = new SaveFileDialog();
                sfd.AddExtension = true;
                sfd.DefaultExt = "csv";
                sfd.Filter = "CSV file|*.csv";
                sfd.RestoreDirectory = true;
                // The proposed file name is the window caption plus .csv.
                sfd.FileName = this.Text + ".csv";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    System.IO.StreamWriter writer = new System.IO.StreamWriter(sfd.OpenFile());

                    
                    DataTable dt = this.dataset.Tables[this.MainTable];
                    // Field separator is the list separator of the selected UI language, for
                    // example "," for en-US and ";" for many European cultures.
                    string delimiter = new System.Globalization.CultureInfo(this.GetSelectedLanguage()).TextInfo.ListSeparator;
                    // The header row uses ColumnName, not Caption, and writes a separator after
                    // every name including the last.
                    foreach (DataColumn dc in dt.Columns)
                    {
                        writer.Write(dc.ColumnName + delimiter);
                    }
                    writer.Write(Environment.NewLine);
                    // Walks dt.Rows, so the row filter and sort on DefaultView do not change what
                    // is written.
                    foreach (DataRow dr in dt.Rows)
                    {
                        for (int i = 0; i < dt.Columns.Count; i++)
                        {
                            // Separators inside a value are removed rather than quoted: with ";" a
                            // value "a;b" is written as "ab;".
                            writer.Write(dr[i].ToString().Replace(delimiter, string.Empty) + delimiter);
                        }
                        writer.Write(Environment.NewLine);
                    }
                    writer.Flush();
                    writer.Close();
                }
                return;
            }

            System.Windows.Forms.Control toolBar = this.repViwer.Controls.Find("reportToolBar", true)[0];

            // ExportDialog shows the viewer's own save dialog for the format held in the item's
            // Tag.
            RenderingExtension renderingExtension = (RenderingExtension)e.ClickedItem.Tag;

            this.repViwer.ExportDialog(renderingExtension);
        }

        /// <summary>
        /// Runs on every opening of the export drop-down; the ContainsKey check on the item name
        /// keeps the CSV entry from being added more than once.
        /// </summary>
        private void exportDDB_DropDownOpening(object sender, EventArgs e)
        {
            ToolStripDropDownButton ddb = (ToolStripDropDownButton)sender;

            if (!ddb.DropDownItems.ContainsKey("exportCSV"))
            {
                //create a new data item ...
                ToolStripMenuItem csvMenuItem = new ToolStripMenuItem("CSV");
                csvMenuItem.Name = "exportCSV";

                //... and add it to the DDB items collection
                ddb.DropDownItems.Add(csvMenuItem);
            }
        }

        /// <summary>
        /// The viewer's own print is cancelled and tPrint started, so PrintDialog is called from
        /// the timer tick after this handler returns.
        /// </summary>
        private void repViwer_Print(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            this.tPrint.Start();
        }

        /// <summary>
        /// A drillthrough proceeds only when the PrepareDrill hook accepts the target report; then
        /// the parameters panel collapses, FillDrill receives the short report name, both toolbar
        /// tab strips advance one step to track depth, and the filter panel and display mode are
        /// refreshed. A rejected drill is cancelled.
        /// </summary>
        private void repViwer_Drillthrough(object sender, DrillthroughEventArgs e)
        {
            if (this.PrepareDrill((LocalReport)e.Report))
            {
                this.ParametersExpanded = false;
                this.FillDrill(this.GetReportName(((LocalReport)e.Report).ReportEmbeddedResource));
                this.ToolBarTabNext();
                this.AdvTBTabNext();
                this.PrepareFilterPanel();
                this.FixBug();
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void repViwer_PageNavigation(object sender, PageNavigationEventArgs e)
        {

            // Cancels page changes raised by the mouse wheel in the rendering panel, detected by
            // that handler's name in the current call stack; page changes from the toolbar are not
            // affected.
            e.Cancel = Environment.StackTrace.Contains("ReportPanel.RenderingPanel.OnMouseWheel");
        }

        /// <summary>
        /// The report is requested only when this signature has at least one allowed store and the
        /// CheckControls hook returns true.
        /// </summary>
        public void btnGetReport_Click(object sender, System.EventArgs e)
        {
            if (this.CheckStoresPermission() && this.CheckControls())
            {
                this.GetReport();
            }
        }

        /// <summary>
        /// Steps both tab strips one tab back, mirroring repViwer_Drillthrough; reaching index 0,
        /// the top-level report, expands the parameters panel again.
        /// </summary>
        private void repViwer_Back(object sender, BackEventArgs e)
        {
            this.ToolBarTabPrev();
            this.AdvTBTabPrev();
            if (this.ToolBarCurIndex == 0)
            {
                this.ParametersExpanded = true;
            }
        }

        #endregion ReportViewer

        #endregion Events

        #region Method

        /// <summary>
        /// Reloads the report definition and rebinds data sources; when called off the UI thread it
        /// re-invokes itself there and returns.
        /// </summary>
        void Reset()
        {
            if (this.InvokeRequired)
            {
                Action act = new Action(this.Reset);
                this.Invoke(act);
                return;
            }
            string reportName;
            // Uses the viewer's current resource name and falls back to the stored reportName when
            // that is null or empty.
            reportName = this.repViwer.LocalReport.ReportEmbeddedResource;
            if (reportName == null || reportName == string.Empty) reportName = this.reportName;
            // repViwer.Reset restores the viewer's defaults, so EnableHyperlinks is saved here and
            // put back after the reload.
            bool x = repViwer.LocalReport.EnableHyperlinks;
            XmlDocument rep = LocalateReport(reportName);
            this.repViwer.Reset();
            // A missing or empty localized document falls back to loading the raw embedded
            // resource by name; otherwise the localized XML becomes the definition and its
            // sub-reports are localized as well.
            if (rep == null || rep.OuterXml.Length == 0) this.repViwer.LocalReport.ReportEmbeddedResource = reportName;
            else
            {
                TextReader tr = new StringReader(rep.OuterXml);
                this.repViwer.LocalReport.LoadReportDefinition(tr);
                this.LocalateSubReport(repViwer.LocalReport, rep);
            }
            repViwer.LocalReport.EnableHyperlinks = x;
            // The window caption, when present, becomes the report's display name.
            if (this.Text != null && this.Text != string.Empty) this.repViwer.LocalReport.DisplayName = this.Text;
            // The main table is emptied before being rebound as dsMain, so a fresh run starts with
            // no rows; because the viewer reset cleared its data sources, SetMainDataSource's name
            // guard adds both dsMain and dsCompany again.
            if (this.MainTable != string.Empty)
            {
                this.dataset.Tables[this.MainTable].Clear();
                this.SetMainDataSource("dsMain", this.dataset.Tables[this.MainTable]);
            }
            // pPrintedDate is sent as the ToString text of DateTime.Now in the current culture,
            // and the report definition has to declare that parameter for SetParameters to accept
            // it.
            this.SetMainParam("pPrintedDate", DateTime.Now);
            this.SetMainDataSource("dsCompany", this.dataset.ww_MyCompany);
        }
        /// <summary>
        /// Returns the position of the selected tab, or Tabs.Count when no tab is selected, for
        /// example 1 for a single-tab control, which is never 0 and so never reads as the top-level
        /// report.
        /// </summary>
        private int GetTabCurrentIndex(UltraTabControl pTabControl)
        {
            for (int i = 0; i < pTabControl.Tabs.Count; i++)
            {
                if (pTabControl.Tabs[i] == pTabControl.SelectedTab)
                {
                    return i;
                }
            }
            return pTabControl.Tabs.Count;
        }

        /// <summary>
        /// Requests the related-report list unless ReportID equals ReportIDEmpty; on the request
        /// path PrepareFilter runs later from onSubmitRelatedReports, otherwise it runs
        /// immediately.
        /// </summary>
        private void RelatedReportsLoad()
        {
            if (this.ReportID != this.ReportIDEmpty)
            {
                if (this.ReportID == string.Empty)
                {
                    // An empty ReportID defaults to the runtime class name, so each subclass gets
                    // its own related-report list without setting it.
                    this.ReportID = this.GetType().Name;
                }
                RequestMessage message = new RequestMessage(NetRequestType.sp_execute, "spOLRRelatedReportsGetList");
                message.addParameter("ReportID", this.ReportID);
                message.addReturnTable("spOLRRelatedReports");
                // The response is delivered to onSubmitRelatedReports.
                this.SendRequest(new onResponseFunctionPointer(this.onSubmitRelatedReports), message.ToString());
            }
            else
            {
                PrepareFilter();
            }
        }

        /// <summary>
        /// Merges the returned spOLRRelatedReports rows into dataset and adds a link for each
        /// report whose Signature the user may open; PrepareFilter runs only when the response
        /// passes TryResponse and nothing before it throws.
        /// </summary>
        protected void onSubmitRelatedReports(string response)
        {
            if (TryResponse(response))
            {
                try
                {
                    ResponseMessage rm = ResponseMessage.RestoreObject(response);
                    using (var localDataSet = new DataSet())
                    {
                        localDataSet.ReadXml(new StringReader(rm.Data));
                        CDataSetUtils.MergeColumnDataTypeAware(dataset, localDataSet);
                    }
                    for (int i = 0; i < dataset.Tables["spOLRRelatedReports"].Rows.Count; i++)
                    {
                        object sig = dataset.Tables["spOLRRelatedReports"].Rows[i]["Signature"];
                        // A DBNull or empty signature converts to an empty string, which
                        // CheckItemPermission rejects, so such rows get no link.
                        if (sig != null)
                        {
                            if (this.CheckItemPermission(sig.ToString()))
                            {
                                // The related report name becomes the link text and
                                // RelatedReportID becomes the item key that
                                // exbLinkedReport_ItemClick fires as an action.
                                this.AddReportLink(
                                    dataset.Tables["spOLRRelatedReports"].Rows[i]["RelatedReportName"].ToString(),
                                    dataset.Tables["spOLRRelatedReports"].Rows[i]["RelatedReportID"].ToString()
                                    );
                            }
                        }
                    }
                    PrepareFilter();
                }
                catch (Exception e)
                {
                    ApplicationClient.WriteExceptionToLog(e);
                }
            }
        }

        /// <summary>
        /// Renumbers TabIndex of the direct children of ctrl from 1 upward in ControlXYSorter
        /// order, so tabbing runs down each column of controls from left to right.
        /// </summary>
        private void SetTabOrderControls(System.Windows.Forms.Control ctrl)
        {
            if (ctrl.HasChildren)
            {

                // Each control is both key and value; the sorter compares only Location, so two
                // children at the same point count as equal and only the first one is kept and
                // renumbered. 100 is only the initial capacity.
                SortedList<System.Windows.Forms.Control, System.Windows.Forms.Control> scFirstLevelChilds = new SortedList<System.Windows.Forms.Control, System.Windows.Forms.Control>(100, new ControlXYSorter());

                foreach (System.Windows.Forms.Control child in ctrl.Controls)
                {
                    //first level only
                    if (child.Parent == ctrl)
                    {
                        if (scFirstLevelChilds.IndexOfKey(child) == -1) scFirstLevelChilds.Add(child, child);
                    }
                }

                int curTabOrder = 0;
                foreach (System.Windows.Forms.Control tChild in scFirstLevelChilds.Values)
                {
                    // Example: children at (10,40), (10,5) and (120,5) get TabIndex 2, 1 and 3.
                    tChild.TabIndex = ++curTabOrder;
                }
            }
        }

        /// <summary>
        /// Applies SetTabOrderControls to every tab page of the parameter toolbar and of the
        /// advanced toolbar; controls nested deeper than one level keep their indexes.
        /// </summary>
        private void SetTabOrders()
        {
            for (int i = 0; i < this.tcToolBar.Tabs.Count; i++)
            {
                SetTabOrderControls(this.tcToolBar.Tabs[i].TabPage);
            }
            for (int i = 0; i < this.tcAdvToolBar.Tabs.Count; i++)
            {
                SetTabOrderControls(this.tcAdvToolBar.Tabs[i].TabPage);
            }
        }
        /// <summary>
        /// Hook for subclasses to fill and configure their parameter controls during Load; the base
        /// does nothing.
        /// </summary>
        protected virtual void PrepareControls()
        {
        }
        /// <summary>
        /// Hook called on each Submit after the store check; returning false stops GetReport.
        /// </summary>
        protected virtual bool CheckControls()
        {
            return true;
        }
        /// <summary>
        /// Hook called with the drillthrough target report; returning false cancels the drill.
        /// </summary>
        protected virtual bool PrepareDrill(LocalReport localReport)
        {
            return true;
        }
        /// <summary>
        /// Top-level run hook; the base only reloads the definition and bindings through Reset.
        /// </summary>
        protected virtual void FillReport()
        {
            this.Reset();
        }
        /// <summary>
        /// Drill run hook receiving the short report name from GetReportName; the base does
        /// nothing.
        /// </summary>
        protected virtual void FillDrill(string pReportName)
        {
        }
        /// <summary>
        /// Constraints are switched off before merging the shared application dataset, so rows that
        /// break this form's keys or relations do not make the merge throw; preserveChanges true
        /// keeps local changed values.
        /// </summary>
        protected virtual void PrepareDataSet()
        {
            //Join whole data
            this.dataset.EnforceConstraints = false;
            this.dataset.Merge(WirelessClient.ApplicationClient.dataset, true);
            // dsCompany is bound here once; Reset binds it again after the viewer's data sources
            // are cleared.
            this.SetMainDataSource("dsCompany", this.dataset.ww_MyCompany);
        }
        /// <summary>
        /// Runs after report data is merged: rebuilds the filter grid from the new MainTable, shows
        /// a no-data message and ends the run when MainTable has no rows, blanks CostColumn for
        /// users without the cost signature, then refreshes the viewer and sorts the bound view.
        /// </summary>
        protected virtual void AfterLoadData()
        {
            this.ReadFilterInfo();
            // With MainTable empty the no-data check is skipped and the report is refreshed
            // whatever the row count.
            if (this.MainTable != string.Empty && this.dataset.Tables[this.MainTable].Rows.Count == 0)
            {
                this.repViwer.Clear();
                this.FinishReport();
                this.ShowNoData();
                return;
            }
            // Cost is blanked after the no-data check and before the refresh, so the refresh below
            // renders the blanked values.
            if (this.CostColumn != string.Empty && this.HideCost)
            {
                this.SetColumn2DbNull(this.CostColumn);
            }

            FixBug();
            this.RefreshReport();
            this.SortDT();
        }
        /// <summary>
        /// Hook run from the Shown event, when the form is first displayed.
        /// </summary>
        protected virtual void AfterShowForm()
        {
        }
        /// <summary>
        /// Overrides the base form's data fetch: toolbar tab index 0 means the top-level report, so
        /// FillReport runs; any other index means a drillthrough report is shown, so FillDrill gets
        /// its short name.
        /// </summary>
        protected override void StartGetReport()
        {
            if (this.ToolBarCurIndex == 0)
            {
                this.FillReport();
            }
            else
            {
                this.FillDrill(this.GetReportName(this.repViwer.LocalReport.ReportEmbeddedResource));
            }
        }

        #region Report

        /// <summary>
        /// Looks up a parameter by exact, case-sensitive name and returns its first value as text;
        /// a missing parameter or one with no values gives "".
        /// </summary>
        protected string GetParam(string pName, ReportParameterInfoCollection p)
        {
            foreach (ReportParameterInfo pi in p)
            {
                if (pi.Name == pName)
                {
                    return pi.Values.Count > 0 ? pi.Values[0].ToString() : "";
                }
            }
            return "";
        }
        /// <summary>
        /// Integer form of GetParam: "" becomes 0, while non-numeric text makes Convert.ToInt32
        /// throw.
        /// </summary>
        protected int getParam(string pName, ReportParameterInfoCollection p)
        {
            string sRslt = this.GetParam(pName, p);
            if (sRslt != string.Empty)
            {
                return Convert.ToInt32(sRslt);
            }
            return 0;
        }
        /// <summary>
        /// Same lookup over ReportParameter objects; a missing or valueless parameter gives 0.
        /// </summary>
        protected int getParam(string pName, IList<ReportParameter> p)
        {
            foreach (ReportParameter pi in p)
            {
                if (pi.Name == pName)
                {
                    return pi.Values.Count > 0 ? Convert.ToInt32(pi.Values[0]) : 0;
                }
            }
            return 0;
        }

        /// <summary>
        /// Unlike the ReportParameterInfoCollection overload, a missing or valueless parameter
        /// yields "0" here, not "".
        /// </summary>
        protected string GetParam(string pName, IList<ReportParameter> p)
        {
            foreach (ReportParameter pi in p)
            {
                if (pi.Name == pName)
                {
                    return pi.Values.Count > 0 ? pi.Values[0].ToString() : "0";
                }
            }
            return "0";
        }

        /// <summary>
        /// Reads from the viewer's current LocalReport, whichever report it is showing.
        /// </summary>
        protected string GetParam(string pName)
        {
            var p = this.repViwer.LocalReport.GetParameters();
            return this.GetParam(pName, p);
        }

        /// <summary>
        /// Sets this one parameter; the report's other parameters keep their values.
        /// </summary>
        protected void SetMainParam(string pName, string Value)
        {
            ReportParameter rp = new ReportParameter(pName, Value);
            this.repViwer.LocalReport.SetParameters(new ReportParameter[] { rp });
        }

        /// <summary>
        /// Null sends the parameter with no values; any other object is sent as its ToString text
        /// in the current culture, so a DateTime arrives in the user's date format.
        /// </summary>
        protected void SetMainParam(string pName, object Value)
        {
            string s = string.Empty;
            if (Value != null)
            {
                s = Value.ToString();
                this.repViwer.LocalReport.SetParameters(new ReportParameter[] { new ReportParameter(pName, s) });
            }
            else
            {
                this.repViwer.LocalReport.SetParameters(new ReportParameter[] { new ReportParameter(pName) });
            }
        }

        /// <summary>
        /// Prefixes the subclass namespace: namespace "A.B" and "Sales.rdlc" give "A.B.Sales.rdlc".
        /// The name is appended to the format string itself, so it must not contain braces.
        /// </summary>
        protected string GetFullPath(string pReportName)
        {
            return String.Format("{0}." + pReportName, this.GetType().Namespace);
        }
        /// <summary>
        /// Turns a full resource path into its short name. For "A.B.Sales.rdlc" (length 14) the
        /// backward search starts at index 8, passing over the extension's dot, finds index 3 and
        /// returns "Sales.rdlc". A name of 6 characters or fewer is returned as given when it has a
        /// dot, otherwise ".rdlc" is appended, so "Rep" becomes "Rep.rdlc"; a longer name with no
        /// dot comes back unchanged, and a null path is logged and gives "".
        /// </summary>
        protected string GetReportName(string ReportFullPath)
        {
            try
            {
                if (ReportFullPath.Length > 6)
                {
                    return ReportFullPath.Substring(ReportFullPath.LastIndexOf(".", ReportFullPath.Length - 6) + 1);
                }
                else if (ReportFullPath.Contains("."))
                {
                    return ReportFullPath;
                }
                return ReportFullPath + ".rdlc";
            }
            catch (Exception err)
            {
                ApplicationClient.WriteExceptionToLog(err);
                return "";
            }
        }
        /// <summary>
        /// Linear search of the viewer's data sources by exact name.
        /// </summary>
        protected bool DataSourceContains(string pName)
        {
            foreach (ReportDataSource rds in this.repViwer.LocalReport.DataSources)
            {
                if (rds.Name == pName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Adds a source bound to the table's DefaultView, so its RowFilter and Sort shape the
        /// report rows; if the name is already registered the call does nothing, even when a
        /// different table is passed.
        /// </summary>
        protected void SetMainDataSource(string pName, System.Data.DataTable dataSource)
        {
            if (!this.DataSourceContains(pName))
                this.repViwer.LocalReport.DataSources.Add(
                new ReportDataSource(pName, dataSource.DefaultView));
        }

        /// <summary>
        /// Steps back until the viewer is no longer showing a drillthrough report.
        /// </summary>
        protected void SetTopLevel()
        {
            while (this.repViwer.LocalReport.IsDrillthroughReport)
            {
                this.repViwer.PerformBack();
            }
        }
        protected void RefreshReport()
        {
            repViwer.RefreshReport();
        }
        protected void FixBug()
        {
            //
            // Set DisplayMode to PrintLayout to resolve the inconsistent drillthrough report navigation problem after changing zoom mode 
            //
            this.repViwer.SetDisplayMode(DisplayMode.PrintLayout);
            this.repViwer.SetDisplayMode(DisplayMode.Normal);
            this.repViwer.ZoomMode = ZoomMode.Percent;
        }
        #endregion

        /// <summary>
        /// Sorts the bound view by the first key column found in the order CreatingDate,
        /// TransactionID, ReceiptID, ID; a table with none of them keeps its current sort. Since
        /// dsMain is bound to DefaultView, the report rows follow this order.
        /// </summary>
        private void SortDT()
        {
            DataTable dt = this.dataset.Tables[this.MainTable];
            if (dt.Columns.Contains("CreatingDate"))
            {
                dt.DefaultView.Sort = "CreatingDate ASC";
            }
            else
                if (dt.Columns.Contains("TransactionID"))
                {
                    dt.DefaultView.Sort = "TransactionID ASC";
                }
                else if (dt.Columns.Contains("ReceiptID"))
                {
                    dt.DefaultView.Sort = "ReceiptID ASC";
                }
                else if (dt.Columns.Contains("ID"))
                {
                    dt.DefaultView.Sort = "ID ASC";
                }
            // Allows nulls in these two columns whenever they exist.
            if (dt.Columns.Contains("DocumentTypeId")) dt.Columns["DocumentTypeId"].AllowDBNull = true;
            if (dt.Columns.Contains("TotalAmount")) dt.Columns["TotalAmount"].AllowDBNull = true;
        }
        #region DataTime
        /// <summary>
        /// Compares calendar dates only: a From later in the day than To on the same date passes,
        /// while a From one day after To shows the date-range error and returns false.
        /// </summary>
        protected bool CheckDateRange(DateTime dtFrom, DateTime dtTo)
        {
            if (dtFrom.Date <= dtTo.Date)
            {
                return true;
            }
            else
            {
                this.ShowErrorDateRange();
                return false;
            }
        }
        #endregion

        #region Footer

        #region ComboBox
        /// <summary>
        /// Returns the key of the selected entry, or null for no specific choice. For a DropDownBox
        /// with items, key 0 counts as no choice; for any other combo box a null SelectedValue or a
        /// text equal to cnstAllAvialable or cnstAll gives null. Errors are passed to
        /// WorkspaceCore.HandleException and give null.
        /// </summary>
        protected object GetSelectedValue(ComboBox combobox)
        {
            try
            {
                if (combobox is DropDownBox && combobox.Items.Count > 0)
                {
                    if ((combobox as DropDownBox).SelectedKey != 0)
                    {
                        return (combobox as DropDownBox).SelectedKey;
                    }
                    return null;
                }
                return combobox.SelectedValue == null || combobox.Text == cnstAllAvialable || combobox.Text == cnstAll ? null : combobox.SelectedValue;
            }
            catch (Exception e)
            {
                WorkspaceCore.HandleException(e);
                return null;
            }
        }

        /// <summary>
        /// The -1 key that BindComboEditor gives the "all" entry maps to null; the value must be a
        /// boxed int, since any other type fails the cast and is handled as an error returning
        /// null.
        /// </summary>
        protected object GetSelectedValue(UltraComboEditor ComboEditor)
        {
            try
            {
                return (ComboEditor.Value == null || (int)ComboEditor.Value == -1) ? null : ComboEditor.Value;
            }
            catch (Exception e)
            {
                WorkspaceCore.HandleException(e);
                return null;
            }
        }

        /// <summary>
        /// An empty editor returns string.Empty, never null.
        /// </summary>
        protected string GetSelectedValue(UltraTextEditor TextEditor)
        {
            try
            {
                return (TextEditor.Value == null || TextEditor.Text.Length == 0) ? string.Empty : TextEditor.Text;
            }
            catch (Exception e)
            {
                WorkspaceCore.HandleException(e);
                return string.Empty;
            }
        }
        /// <summary>
        /// Returns the text of the selected item of the combobox, or null when nothing beyond the first item is selected.
        /// </summary>
        /// <param name="combobox"></param>
        /// <returns></returns>
        public object GetSelectedName(ComboBox combobox)
        {
            try
            {
                return combobox.SelectedIndex > 0 ? combobox.Text : null;
            }
            catch (Exception e)
            {
                WorkspaceCore.HandleException(e);
                return null;
            }
        }

        /// <summary>
        /// Text counterpart of the UltraComboEditor GetSelectedValue: the -1 "all" key gives null,
        /// otherwise the shown text is returned.
        /// </summary>
        protected object GetSelectedName(UltraComboEditor ComboEditor)
        {
            try
            {
                return (ComboEditor.Value == null || (int)ComboEditor.Value == -1) ? null : ComboEditor.Text;
            }
            catch (Exception e)
            {
                WorkspaceCore.HandleException(e);
                return null;
            }
        }

        /// <summary>
        /// Returns the Selected Stores accodring to the user permissions ('All' or 'Stores CSV').
        /// </summary>
        /// <param name="cbxStores"></param>
        /// <returns></returns>
        protected string GetStoreName(ComboBox cbxStores, bool UseAllAvialable)
        {
            // With the all-stores option the caption is either cnstAllAvialable or the nicknames
            // of every store this signature allows. The allowed list holds comma-separated integer
            // IDs, so "3,7" with nicknames North and South gives "North, South"; IDs missing from
            // the stores table are skipped, and an entry that is not an integer makes
            // Convert.ToInt32 throw.
            if (ScreenFunctionPermissionManager.isSelectedOptionAllStore(cbxStores))
            {
                if (UseAllAvialable) return this.cnstAllAvialable;

                var str = this.applicationClient.MyPermissionManager.GetAllowedStoresForItemCSV(this.Signature, false);

                string StoreList = string.Empty;
                string[] vStr = str.Split(',');
                for (int i = 0; i < vStr.Length; i++)
                {
                    int StoreId = Convert.ToInt32(vStr[i].Trim());
                    var row = ApplicationClient.dataset.stores.Rows.Find(StoreId);
                    if (row != null)
                    {
                        if (i > 0) StoreList += ", ";
                        StoreList += (string)row["Nick"];
                    }

                }
                return StoreList;
            }
            // A single store is described by the combo box's visible text.
            return cbxStores.Text;

        }

        /// <summary>
        /// Returns the Selected Stores accodring to the user permissions ('All' or 'Stores CSV').
        /// </summary>
        /// <param name="cbxStores"></param>
        /// <returns></returns>
        protected string GetStoreID(ComboBox cbxStores)
        {
            // For all stores the permission manager's comma-separated ID list is returned as is;
            // otherwise the selected value's text.
            if (ScreenFunctionPermissionManager.isSelectedOptionAllStore(cbxStores))
            {
                return this.applicationClient.MyPermissionManager.GetAllowedStoresForItemCSV(this.Signature, false);
            }
            return cbxStores.SelectedValue.ToString();
        }

        /// <summary>
        /// Returns the one-based index of the selected grouping, or "0" when nothing is selected.
        /// </summary>
        /// <param name="combobox"></param>
        /// <returns></returns>
        public string GetGroupBy(ComboBox combobox)
        {
            // Example: SelectedIndex 2 gives "3".
            if (combobox.SelectedIndex <= -1)
            {
                return "0";
            }
            return Convert.ToString(combobox.SelectedIndex + 1);
        }
        #endregion


        /// <summary>
        /// Purpose: For Filtering the Report by user selection . Ex: User can select a number of stores to filter the report values
        /// Return:  string
        /// </summary>
        /// <param name="lc">ListControl Control </param>
        /// <returns></returns>
        protected string GetListIDs(ListControl lc)
        {
            // Joins the ValueMember field of checked CheckedListBox items or selected ListBox
            // items, so values 4 and 9 give "4,9"; the trailing comma is removed and no selection
            // gives "". Types are compared exactly, so subclasses of these controls and other list
            // controls give "", and every item must be a DataRowView.
            string ids = "";
            Type type = lc.GetType();
            if (typeof(CheckedListBox).Equals(type))
            {
                foreach (DataRowView drv in (lc as CheckedListBox).CheckedItems)
                {
                    ids += drv[lc.ValueMember] + ",";
                }
            }
            if (typeof(ListBox).Equals(type))
            {
                foreach (DataRowView drv in (lc as ListBox).SelectedItems)
                {
                    ids += drv[lc.ValueMember] + ",";
                }
            }
            return ids.Length > 0 ? ids.Remove(ids.Length - 1, 1) : ids;
        }

        protected void FillStores(ComboBox cbxStores, bool IncludeAllRecord)
        {
            // Binds the stores this signature allows, optionally with the permission manager's all
            // row, showing NickName and returning ID; the first entry is preselected only when
            // there are at least two items.
            cbxStores.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxStores.DataSource = applicationClient.MyPermissionManager.GetAllowedStoresForItemDataTable(this.Signature, false, IncludeAllRecord);
            cbxStores.DisplayMember = "NickName";
            cbxStores.ValueMember = "ID";
            if (cbxStores.Items.Count > 1) cbxStores.SelectedIndex = 0;
        }
        /// <summary>
        /// Appends one list-view item per allowed store to the grid combo, showing NickName and
        /// keeping the store ID as text in the item's Tag; existing items are not removed.
        /// </summary>
        protected void FillStores(ValnoLia.Documents.UI.Components.Document.Control.ComboGridControl cbxStores, bool IncludeAllRecord)
        {
            cbxStores.SetColum(new string[] { "NickName" });
            foreach (DataRow drv in applicationClient.MyPermissionManager.GetAllowedStoresForItemDataTable(this.Signature, false, IncludeAllRecord).Rows)
            {
                ListViewItem item = new ListViewItem(new string[] { drv["NickName"].ToString() });
                item.Tag = drv["ID"].ToString();
                cbxStores.Control.Items.Add(item);
            }
        }
        /// <summary>
        /// Uses the Stores dictionary through BindComboEditor, so the all entry has key -1.
        /// </summary>
        protected void FillStores(UltraComboEditor ComboEditor, bool IncludeAllRecord)
        {
            BindComboEditor(ComboEditor, "Stores", IncludeAllRecord);
        }

        /// <summary>
        /// Binds a copy of the shared carrier table, so the all row and filters added here leave
        /// the shared table unchanged. The all row's values id 0, cnstAllAvialable and "Y" are
        /// assigned by column position, and its "Y" lets it pass the ActiveOnly filter; the view is
        /// sorted by carriername, which is shown, while Id is returned.
        /// </summary>
        protected void FillCarriers(ListControl lcCarriers, bool IncludeAllRecord, bool ActiveOnly)
        {
            System.Data.DataTable dtCarriers = WirelessClient.ApplicationClient.dataset.carrier.Copy();
            dtCarriers.DefaultView.Sort = "carriername";
            if (IncludeAllRecord)
            {
                dtCarriers.BeginLoadData();
                dtCarriers.LoadDataRow(new object[] { 0, cnstAllAvialable, "Y" }, true);
                dtCarriers.EndLoadData();
            }
            if (ActiveOnly)
            {
                dtCarriers.DefaultView.RowFilter = "Active='Y'";
            }

            // DropDownList prevents free text entry, and CheckOnClick makes a single click toggle
            // a CheckedListBox item.
            if (lcCarriers is System.Windows.Forms.ComboBox)
            {
                (lcCarriers as System.Windows.Forms.ComboBox).DropDownStyle = ComboBoxStyle.DropDownList;
            }
            if (lcCarriers is System.Windows.Forms.CheckedListBox)
            {
                (lcCarriers as CheckedListBox).CheckOnClick = true;
            }
            lcCarriers.DataSource = dtCarriers;
            lcCarriers.DisplayMember = "carriername";
            lcCarriers.ValueMember = "Id";
        }

        /// <summary>
        /// Makes sure dataset.SYS_users has rows or has requested them, then binds it with username
        /// as both shown text and value.
        /// </summary>
        protected void FillUsers(System.Windows.Forms.ListControl lcUsers, bool IncludeAllRecord, bool ActiveOnly)
        {
            LoadUsersTable(IncludeAllRecord, ActiveOnly);
            if (lcUsers is System.Windows.Forms.ComboBox)
            {
                (lcUsers as System.Windows.Forms.ComboBox).DropDownStyle = ComboBoxStyle.DropDownList;
            }
            if (lcUsers is System.Windows.Forms.CheckedListBox)
            {
                (lcUsers as CheckedListBox).CheckOnClick = true;
            }
            lcUsers.DataSource = dataset.SYS_users;
            lcUsers.DisplayMember = "username";
            lcUsers.ValueMember = "username";
        }
        /// <summary>
        /// Same pattern as the UltraComboEditor FillStores, reading the SysUsers dictionary;
        /// FillVendors and FillDocumentStatuses below do the same with their own dictionaries.
        /// </summary>
        protected void FillUsers(UltraComboEditor ComboEditor, bool IncludeAllRecord)
        {
            BindComboEditor(ComboEditor, "SysUsers", IncludeAllRecord);
        }
        protected void FillVendors(UltraComboEditor ComboEditor, bool IncludeAllRecord)
        {
            BindComboEditor(ComboEditor, "Vendors", IncludeAllRecord);
        }
        protected void FillDocumentStatuses(UltraComboEditor ComboEditor, bool IncludeAllRecord)
        {
            BindComboEditor(ComboEditor, "DocumentStatuses", IncludeAllRecord);
        }

        /// <summary>
        /// Requests bins from the server and binds the control to dataset.spOLRBinList straight
        /// away; the bound table shows the rows once the response is merged into it.
        /// </summary>
        protected void FillBins(System.Windows.Forms.ListControl lcBins, bool IncludeAllRecord, bool ActiveOnly)
        {
            LoadBinsTable(IncludeAllRecord, ActiveOnly);
            if (lcBins is System.Windows.Forms.ComboBox)
            {
                (lcBins as System.Windows.Forms.ComboBox).DropDownStyle = ComboBoxStyle.DropDownList;
            }
            if (lcBins is System.Windows.Forms.CheckedListBox)
            {
                (lcBins as CheckedListBox).CheckOnClick = true;
            }
            lcBins.DataSource = dataset.spOLRBinList;
            lcBins.DisplayMember = "Name";
            lcBins.ValueMember = "Id";
        }

        /// <summary>
        /// Same pattern for cash registers; the value member is StoreID, so GetListIDs on this
        /// control returns store IDs.
        /// </summary>
        protected void FillRegisters(System.Windows.Forms.ListControl lcDest, bool IncludeAllRecord)
        {
            LoadRegistersTable(IncludeAllRecord);
            if (lcDest is System.Windows.Forms.ComboBox)
            {
                (lcDest as System.Windows.Forms.ComboBox).DropDownStyle = ComboBoxStyle.DropDownList;
            }
            if (lcDest is System.Windows.Forms.CheckedListBox)
            {
                (lcDest as CheckedListBox).CheckOnClick = true;
            }
            lcDest.DataSource = dataset.sl_RegisterList;
            lcDest.DisplayMember = "CashRegister";
            lcDest.ValueMember = "StoreID";
        }

        /// <summary>
        /// Loads gateway types only while the local table is empty, so later calls reuse the rows
        /// already loaded; shows GateWayTypeName and returns Id.
        /// </summary>
        protected void FillGatewayTypes(WW.Controls.DropDownBox ddGateways, bool IncludeAllRecord, bool IncludeExternalRecord)
        {
            if (this.dataset.sl_GatewayType == null || this.dataset.sl_GatewayType.Rows.Count == 0)
                LoadGatewayTypes(IncludeAllRecord, IncludeExternalRecord);
            ddGateways.DropDownStyle = ComboBoxStyle.DropDownList;
            ddGateways.DataSource = dataset.sl_GatewayType;
            ddGateways.DisplayMember = "GateWayTypeName";
            ddGateways.ValueMember = "Id";
        }

        /// <summary>
        /// Copies users from the shared application dataset when it has some and the local table is
        /// still empty; the ActiveOnly filter and username sort are set on the view only on this
        /// copy path. The all row is inserted at position 0 once, detected with Rows.Find on
        /// cnstAllAvialable, so the table's primary key has to be the user name.
        /// </summary>
        private void LoadUsersTable(bool IncludeAllRecord, bool ActiveOnly)
        {
            if (WirelessClient.ApplicationClient.dataset.SYS_users.Rows.Count > 0 && dataset.SYS_users.Rows.Count == 0)
            {
                dataset.SYS_users.Merge(WirelessClient.ApplicationClient.dataset.SYS_users);
                if (ActiveOnly)
                {
                    dataset.SYS_users.DefaultView.RowFilter = "Active = 1";
                }
                dataset.SYS_users.DefaultView.Sort = "username";
            }
            // If the table is still empty a server request is sent; its rows arrive later through
            // onLoadUsers, so the all row below can be inserted before them.
            if (dataset.SYS_users.Rows.Count == 0)
            {
                LoadUsers(ActiveOnly);
            }
            if (IncludeAllRecord)
            {
                if (dataset.SYS_users.Rows.Find(cnstAllAvialable) == null)
                {
                    DataRow dr = dataset.SYS_users.NewRow();
                    dr["username"] = cnstAllAvialable;
                    dr["default_store_id"] = 0;
                    dataset.SYS_users.Rows.InsertAt(dr, 0);
                }
            }
        }
        private void LoadBinsTable(bool IncludeAllRecord, bool ActiveOnly)
        {
            // Both flags are sent as 1 or 0; the rows come back in a table named spOLRBinList.
            RequestMessage request = new RequestMessage(NetRequestType.sp_execute, "spOLRBinList");
            request.addParameter("pIsActive", ActiveOnly ? 1 : 0);
            request.addParameter("pIncludeAllRecord", IncludeAllRecord ? 1 : 0);
            request.addReturnTable("spOLRBinList");
            // onLoadUsers merges whatever tables the response carries, so it serves bins and
            // registers as well; the wait cursor is shown only when the request was sent.
            if (this.SendRequest(new WirelessClient.WirelessBaseForm.onResponseFunctionPointer(this.onLoadUsers), request.ToString()))
                this.Cursor = Cursors.WaitCursor;
        }
        private void LoadRegistersTable(bool IncludeAllRecord)
        {
            RequestMessage request = new RequestMessage(NetRequestType.sp_execute, "spRegisterList_GetInfo");
            request.addParameter("IsIncludeAllRecord", IncludeAllRecord);
            request.addParameter("IsSytem", 0);
            request.addReturnTable("sl_RegisterList");

            if (this.SendRequest(new WirelessClient.WirelessBaseForm.onResponseFunctionPointer(this.onLoadUsers), request.ToString()))
                this.Cursor = Cursors.WaitCursor;
        }

        private void LoadUsers(bool ActiveOnly)
        {
            // The optional Active = 1 condition and the ordering are both written into the Where
            // text.
            SelectMessage request = new SelectMessage("SYS_users");
            request.Where = (ActiveOnly ? "Active = 1" : "1=1") + " Order by username";
            if (this.SendRequest(new WirelessClient.WirelessBaseForm.onResponseFunctionPointer(this.onLoadUsers), request.ToString()))
                this.Cursor = Cursors.WaitCursor;
        }
        /// <summary>
        /// Merges any returned tables into dataset and restores the default cursor on every path,
        /// including a rejected response or a merge error, which is logged.
        /// </summary>
        private void onLoadUsers(string response)
        {
            if (TryResponse(response))
            {
                try
                {
                    ResponseMessage rm = ResponseMessage.RestoreObject(response);
                    using (var tmpDataset = new System.Data.DataSet())
                    {
                        tmpDataset.ReadXml(new System.IO.StringReader(rm.Data));
                        CDataSetUtils.MergeColumnDataTypeAware(dataset, tmpDataset);
                    }
                }
                catch (Exception e)
                {
                    ApplicationClient.WriteExceptionToLog(e);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// The all row (id -1, cnstAll) is added locally before the request, so it precedes the
        /// server rows; the response handler then appends an External row with id 0.
        /// </summary>
        private void LoadGatewayTypes(bool IncludeAllRecord, bool IncludeExternalRecord)
        {
            if (IncludeAllRecord)
            {
                DataRow dr = this.dataset.sl_GatewayType.NewRow();
                dr["id"] = -1;
                dr["GateWayTypeName"] = this.cnstAll;
                dr["SupportsDebitCards"] = true;
                dr["SupportsEmv"] = false;
                this.dataset.sl_GatewayType.Rows.Add(dr);
            }
            SelectMessage smsg = new SelectMessage("sl_GatewayType");
            smsg.sortingList = "GateWayTypeName";
            if (this.SendRequest(new WirelessClient.WirelessBaseForm.onResponseFunctionPointer(this.onLoadGatewayTypes), smsg.ToString()))
                this.Cursor = Cursors.WaitCursor;
        }
        /// <summary>
        /// Server rows are sorted by name through a DataView before merging, and each successful
        /// response then appends one External row, so the list ends with it; the cursor is reset on
        /// every path.
        /// </summary>
        private void onLoadGatewayTypes(string response)
        {
            if (TryResponse(response))
            {
                try
                {
                    ResponseMessage rm = ResponseMessage.RestoreObject(response);
                    using (var ds = new System.Data.DataSet())
                    {
                        ds.ReadXml(new System.IO.StringReader(rm.Data));
                        DataView dv = new DataView(ds.Tables[0]);
                        dv.Sort = "GateWayTypeName";
                        dataset.sl_GatewayType.Merge(dv.ToTable("sl_GatewayType"));
                    }
                    DataRow drExternal = this.dataset.sl_GatewayType.NewRow();
                    drExternal["id"] = 0;
                    drExternal["GateWayTypeName"] = "External";
                    drExternal["SupportsDebitCards"] = true;
                    drExternal["SupportsEmv"] = false;
                    this.dataset.sl_GatewayType.Rows.Add(drExternal);
                }
                catch (Exception e)
                {
                    ApplicationClient.WriteExceptionToLog(e);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Rebuilds the editor items from the named dictionary; the optional all entry uses key -1,
        /// which GetSelectedValue and GetSelectedName read as no choice. The first item is selected
        /// whenever any exist, and errors go to WorkspaceCore.HandleException.
        /// </summary>
        protected void BindComboEditor(Infragistics.Win.UltraWinEditors.UltraComboEditor ComboEditor, string Dictionary, bool HasAllItems)
        {
            try
            {
                ComboEditor.Items.Clear();
                if (HasAllItems)
                {
                    ComboEditor.Items.Add(-1, this.cnstAll);
                }
                foreach (DictionaryItem Item in DictionarySource.GetDictionary(Dictionary))
                {
                    ComboEditor.Items.Add(Item.ID, Item.Name);
                }
                if (ComboEditor.Items.Count > 0) ComboEditor.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }
        #endregion

        #region Show
        /// <summary>
        /// Modal message boxes owned by this form with the default caption; ShowError uses the
        /// error icon and ShowInfo below the information icon.
        /// </summary>
        protected void ShowError(string Message)
        {
            MessageBox.Show(this, Message,
                ResManager.DefaultMessageCaption,
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
        }

        protected void ShowInfo(string Message)
        {
            MessageBox.Show(this, Message,
                 ResManager.DefaultMessageCaption,
                 MessageBoxButtons.OK,
                 MessageBoxIcon.Information);
        }

        protected void ShowErrorAccessDenied()
        {
            ShowError(ResManager.GetString(ResourceMessage.SHOW_STATUS_ACCESS_DENIED));
        }
        protected void ShowErrorDateRange()
        {
            ShowError(ResManager.GetString(ResourceMessage.PERIOD_WBI));
        }
        protected void ShowNoData()
        {
            ShowInfo(ResManager.GetString(ResourceMessage.INFORMATION_NO_DATA_SCR));
        }
        #endregion

        #region Properties
        /// <summary>
        /// Hours added when daylight saving starts in the current year for the local zone, for
        /// example 1 for a one-hour shift and 0 where none applies.
        /// </summary>
        public static double GetDaylightChanges()
        {
            return TimeZone.CurrentTimeZone.GetDaylightChanges(DateTime.Now.Year).Delta.TotalHours;
        }

        /// <summary>
        /// UTC offset in hours at a fixed February date; in zones whose daylight saving does not
        /// cover that date this is the standard offset, for example -5 for a zone five hours behind
        /// UTC.
        /// </summary>
        public static double GetTZDiff()
        {
            return TimeZone.CurrentTimeZone.GetUtcOffset(new DateTime(2000, 2, 15)).TotalHours;
        }

        protected double DaylightChanges { get { return GetDaylightChanges(); } }

        protected double TZDiff { get { return GetTZDiff(); } }

        /// <summary>
        /// Current time moved back Day - 1 days, giving the first day of this month at the current
        /// time of day: on the 20th it subtracts 19 days.
        /// </summary>
        protected DateTime DefaultDateFrom { get { var defaultDate = DateTime.Now; return defaultDate.AddDays(-1 * (DateTime.Now.Day - 1)); } }

        protected DateTime DefaultDateTo { get { return DateTime.Now; } }

        /// <summary>
        /// Set all data in the mentioned column to DbNull	(for security reasons)
        /// </summary>
        /// <param name="Table"></param>
        /// <param name="ColumnName"></param>
        protected void SetColumn2DbNull(DataTable Table, string ColumnName)
        {
            // ReadOnly is cleared first because writing into a read-only column throws; the column
            // stays writable afterwards and every row gets DBNull. A missing column leaves the
            // table untouched.
            if (Table.Columns.Contains(ColumnName))
            {
                Table.Columns[ColumnName].ReadOnly = false;
                foreach (DataRow row in Table.Rows)
                {
                    row[ColumnName] = Convert.DBNull;
                }
            }
        }

        /// <summary>
        /// Acts on MainTable only when it is named and has rows.
        /// </summary>
        protected void SetColumn2DbNull(string ColumnName)
        {
            if (this.MainTable != string.Empty && this.dataset.Tables[MainTable].Rows.Count > 0)
            {
                this.SetColumn2DbNull(this.dataset.Tables[MainTable], ColumnName);
            }
        }

        protected bool CheckItemPermission(string pSignature)
        {
            // An empty signature is denied; any other is allowed only when the application's
            // permission check returns Allowed.
            return (pSignature != string.Empty) && (WirelessClient.ApplicationClient.ItemPermission(pSignature) == Accessible.Allowed);
        }

        /// <summary>
        /// True when the user lacks the cost signature, which makes AfterLoadData blank CostColumn.
        /// </summary>
        protected bool HideCost
        {
            get
            {
                return !this.CheckItemPermission(cnstSignShowCost);
            }
        }

        /// <summary>
        /// The getter gives the short name such as "Sales.rdlc"; the setter takes a name relative
        /// to the subclass namespace, stores the full path, points the viewer at it and reloads
        /// through Reset.
        /// </summary>
        protected string ReportName
        {
            get
            {
                return this.GetReportName(this.reportName);
            }
            set
            {
                this.reportName = this.GetFullPath(value);
                this.repViwer.LocalReport.ReportEmbeddedResource = reportName;
                this.Reset();
            }
        }
        #region TabControl
        protected bool ParametersEnabled { get { return this.egbParameters.Enabled; } set { this.egbParameters.Enabled = value; } }

        protected bool ParametersVisible { get { return this.egbParameters.Visible; } set { this.egbParameters.Visible = value; } }

        protected bool ParametersExpanded { get { return this.egbParameters.Expanded; } set { this.egbParameters.Expanded = value; } }

        /// <summary>
        /// Enabling or disabling the side filter panel does the same to the splitter, so a disabled
        /// panel cannot be resized.
        /// </summary>
        protected bool FilterEnabled
        {
            get { return this.egbFilter.Enabled; }
            set
            {
                this.egbFilter.Enabled = value;
                this.splMain.Enabled = value;
            }
        }

        /// <summary>
        /// Hiding the panel also hides and disables the splitter beside it.
        /// </summary>
        protected bool FilterVisible
        {
            get { return this.egbFilter.Visible; }
            set
            {
                this.egbFilter.Visible = value; this.splMain.Visible = value; this.splMain.Enabled = value;
            }
        }

        protected bool FilterExpanded { get { return this.egbFilter.Expanded; } set { this.egbFilter.Expanded = value; } }

        protected bool LinkedReportVisible { get { return this.exbLinkedReport.Visible; } set { this.exbLinkedReport.Visible = value; } }

        /// <summary>
        /// Selected position in the parameter toolbar tabs; 0 stands for the top-level report.
        /// </summary>
        protected int ToolBarCurIndex { get { return GetTabCurrentIndex(this.tcToolBar); } }

        /// <summary>
        /// Moves one tab forward and stops at the last tab, so deeper drills leave the index
        /// unchanged.
        /// </summary>
        protected void ToolBarTabNext()
        {
            int curIndex = this.ToolBarCurIndex;
            if (curIndex < this.tcToolBar.Tabs.Count - 1)
            {
                this.tcToolBar.SelectedTab = this.tcToolBar.Tabs[++curIndex];
            }
        }

        /// <summary>
        /// Moves one tab back and stops at the first tab.
        /// </summary>
        protected void ToolBarTabPrev()
        {
            int curIndex = this.ToolBarCurIndex;
            if (curIndex > 0)
            {
                this.tcToolBar.SelectedTab = this.tcToolBar.Tabs[--curIndex];
            }
        }

        /// <summary>
        /// The advanced toolbar tabs move in step with the parameter toolbar on drillthrough and
        /// Back.
        /// </summary>
        protected int AdvTBCurIndex { get { return GetTabCurrentIndex(this.tcAdvToolBar); } }

        protected void AdvTBTabNext()
        {
            int curIndex = this.AdvTBCurIndex;
            if (curIndex < this.tcAdvToolBar.Tabs.Count - 1)
            {
                this.tcAdvToolBar.SelectedTab = this.tcAdvToolBar.Tabs[++curIndex];
            }
        }

        protected void AdvTBTabPrev()
        {
            int curIndex = this.AdvTBCurIndex;
            if (curIndex > 0)
            {
                this.tcAdvToolBar.SelectedTab = this.tcAdvToolBar.Tabs[--curIndex];
            }
        }


        #endregion

        /// <summary>
        /// Default store of the current user from the permission manager; ShowSalesReceipt passes
        /// it to the receipt screen.
        /// </summary>
        protected int DefaultStore
        {
            get { return this.applicationClient.MyPermissionManager.DEFAULT_STORE; }
        }

        /// <summary>
        /// Submit is allowed only when this signature has at least one allowed store; otherwise the
        /// access-denied error is shown.
        /// </summary>
        protected bool CheckStoresPermission()
        {
            if (this.applicationClient.MyPermissionManager.GetAllowedStoresForItemCSV(this.Signature, false).Length > 0)
            {
                return true;
            }
            this.ShowErrorAccessDenied();
            return false;
        }
        /// <summary>
        /// Response handler for report data: merges the returned tables, runs AfterLoadData and
        /// always ends with FinishReport. A merge or AfterLoadData error is logged and still
        /// reaches FinishReport.
        /// </summary>
        protected void onSubmitResponse(String response)
        {
            if (this.TryResponse(response))
            {
                try
                {
                    ResponseMessage rm = ResponseMessage.RestoreObject(response);
                    using (var localDataSet = new DataSet())
                    {
                        localDataSet.ReadXml(new StringReader(rm.Data));
                        CDataSetUtils.MergeColumnDataTypeAware(dataset, localDataSet);
                    }
                    this.AfterLoadData();
                }
                catch (Exception e)
                {
                    ApplicationClient.WriteExceptionToLog(e);
                }
                finally
                {
                    // The cursor change is run through the application window's Invoke, on the
                    // thread that owns that window.
                    ApplicationClient.Instance.Invoke(new Action(() => { this.Cursor = Cursors.Default; }));
                    this.FinishReport();
                }
            }
            else
            {
                this.Cursor = Cursors.Default;
                this.FinishReport();
            }
        }

        #endregion

        #region Report Designer
        /// <summary>
        /// Load report with embedded resources 
        /// </summary>
        /// <param name="ReportFullName"></param>
        /// <returns></returns>
        public XmlDocument LocalateReport(string ReportFullName)
        {
            // Instance form of LocalateReport, reading the resource from this subclass's assembly.
            return LocalateReport(ReportFullName, this);
        }

        /// <summary>
        /// Loads the embedded report of the given viewer and replaces its captions with the localized ones.
        /// </summary>
        /// <param name="ReportFullName"></param>
        /// <param name="Report"></param>
        /// <returns></returns>
        public static XmlDocument LocalateReport(string ReportFullName, object Report)
        {
            // Loads the named RDLC resource from the assembly of Report's type, lets the composed
            // extension rewrite it, sets every Language and rd:FormatSymbolCulture node to the
            // selected culture, and replaces captions of named text boxes in page header, body and
            // page footer. Report must be a BaseReportViewer because of the casts. Any exception
            // is logged and the document as far as it got is returned, an empty one if loading
            // failed, which Reset treats as absent.
            XmlDocument rptDocument = null;
            XmlElement BodyElement = null;
            XmlElement HeaderElement = null;
            XmlElement FooterElement = null;
            try
            {
                Stream resStream = Report.GetType().Assembly.GetManifestResourceStream(ReportFullName);
                rptDocument = new XmlDocument();
                rptDocument.Load(resStream);
                if (((BaseReportViewer)Report).ReportViewerExtension != null)
                {
                    rptDocument = ((BaseReportViewer)Report).ReportViewerExtension.UpdateReport(rptDocument, ReportFullName);
                }
                // The localizer is keyed by the resource name without .rdlc and by the viewer
                // type; its LabelsList maps text box names to translated captions.
                MelreVex.Wireless.Client.ReportLocalizer loc = new MelreVex.Wireless.Client.ReportLocalizer(ReportFullName.Replace(".rdlc", ""), Report.GetType());
                Dictionary<string, string> ReportCaptions = loc.LabelsList;
                foreach (XmlNode n in rptDocument.DocumentElement.GetElementsByTagName("Language"))
                {
                    n.InnerText = loc.GetSelectedCultureInfo().Name;
                }
                foreach (XmlNode n in rptDocument.DocumentElement.GetElementsByTagName("rd:FormatSymbolCulture"))
                {
                    n.InnerText = loc.GetSelectedCultureInfo().Name;
                }
                // Replaces one exact dollar format string with the standard C currency format so
                // amounts follow the selected culture; any other format text is left alone.
                rptDocument.InnerXml = rptDocument.InnerXml.Replace("<Format>'$'0.00;('$'0.00)</Format>", "<Format>C</Format>");
                // Without captions the document is returned with only the culture changes applied.
                if (ReportCaptions != null && ReportCaptions.Count > 0)
                {
                    // Only the first element of each of these three kinds is localized.
                    BodyElement = (XmlElement)rptDocument.DocumentElement.GetElementsByTagName("Body")[0];
                    HeaderElement = (XmlElement)rptDocument.DocumentElement.GetElementsByTagName("PageHeader")[0];
                    FooterElement = (XmlElement)rptDocument.DocumentElement.GetElementsByTagName("PageFooter")[0];

                    if (HeaderElement != null)
                    {
                        ReplaceReportCaptions(HeaderElement, ReportCaptions);
                    }
                    if (BodyElement != null)
                    {
                        ReplaceReportCaptions(BodyElement, ReportCaptions);
                    }
                    if (FooterElement != null)
                    {
                        ReplaceReportCaptions(FooterElement, ReportCaptions);
                    }
                }
                else
                {
                    return rptDocument;
                }
            }
            catch (Exception e)
            {
                ApplicationClient.WriteExceptionToLog(e);
            }
            return rptDocument;
        }

        /// <summary>
        /// For each Subreport element, reads its ReportName child (the last one if there are
        /// several), loads that name plus .rdlc from this subclass's namespace through
        /// LocalateReport and registers the result with the viewer under the same name; an empty
        /// result is not registered.
        /// </summary>
        private void LocalateSubReport(LocalReport Report, XmlDocument ReportDocument)
        {
            foreach (XmlNode SubReport in ReportDocument.GetElementsByTagName("Subreport"))
            {
                string Name = SubReport.Attributes["Name"].Value;
                string ReportName = string.Empty;
                foreach (XmlNode Child in SubReport.ChildNodes)
                {
                    if (Child.Name == "ReportName")
                    {
                        ReportName = Child.InnerText;
                    }
                }
                XmlDocument ReportDoc = this.LocalateReport(this.GetType().Namespace + "." + ReportName + ".rdlc");
                if (ReportDoc != null && ReportDoc.OuterXml.Length != 0)
                {
                    TextReader tr = new StringReader(ReportDoc.OuterXml);
                    this.repViwer.LocalReport.LoadSubreportDefinition(ReportName, tr);
                }
            }
        }

        /// <summary>
        /// Uses the first ReportItems under the start element; GetElementsByTagName searches all
        /// descendants, so text boxes nested in tables or rectangles are included. A text box whose
        /// Name is a key gets its first Value element replaced.
        /// </summary>
        private static void ReplaceReportCaptions(XmlElement StartElement, Dictionary<string, string> ReportCaptions)
        {
            foreach (XmlElement TextElement in ((XmlElement)StartElement.GetElementsByTagName("ReportItems")[0]).GetElementsByTagName("Textbox"))
            {
                string TBName = TextElement.GetAttribute("Name");
                if (ReportCaptions.ContainsKey(TBName))
                {
                    TextElement.GetElementsByTagName("Value")[0].InnerText = ReportCaptions[TBName];
                }
            }
        }

        /// <summary>
        /// Walks the first ReportItems under the element and builds an INSERT statement text for
        /// every Textbox, with its name and value, and for every Subreport, with its name and
        /// report name.
        /// </summary>
        public void PrintOutReportControls(XmlElement StartElement, string rptName)
        {
            XmlNodeList items = StartElement.GetElementsByTagName("ReportItems");
            if (items != null && items.Count > 0)
            {
                XmlElement ReportItems = (XmlElement)items[0];

                foreach (XmlElement TextElement in ReportItems.GetElementsByTagName("Textbox"))
                {
                    string TBName = TextElement.GetAttribute("Name");

                    StringBuilder sqlText = new StringBuilder("INSERT\tdbo.ReportControls (ReportFullName, ReportType, ControlType, ControlName, ControlValue )\nVALUES\t('");
                    sqlText.Append(rptName + "', 'Reporting', '");
                    sqlText.Append("Textbox', '");
                    sqlText.Append(TBName + "', ");
                    sqlText.Append("'" + TextElement.GetElementsByTagName("Value")[0].InnerText + "')");
                }
                foreach (XmlElement SubReport in ReportItems.GetElementsByTagName("Subreport"))
                {
                    string Name = SubReport.GetAttribute("Name");

                    StringBuilder sqlText = new StringBuilder("INSERT\tdbo.ReportControls (ReportFullName, ReportType, ControlType, ControlName, ControlValue )\nVALUES\t('");
                    sqlText.Append(rptName + "', 'Reporting', '");
                    sqlText.Append("Subreport', '");
                    sqlText.Append(Name + "', ");
                    sqlText.Append("'" + SubReport.GetElementsByTagName("ReportName")[0].InnerText + "')");
                }
            }
        }

        /// <summary>
        /// Iterates the manifest resources of the assembly that contains this class, not a
        /// subclass's assembly, and passes every name ending in .rdlc, minus the extension, to
        /// TryPrintOutReportControls; any exception ends the loop and is shown in a message box.
        /// </summary>
        public void PrintOutAllUsedReportControls()
        {
            Assembly thisExe;
            thisExe = System.Reflection.Assembly.GetExecutingAssembly();

            try
            {
                foreach (string rptName in thisExe.GetManifestResourceNames())
                {
                    thisExe.GetManifestResourceInfo(rptName);
                    if (rptName.EndsWith(".rdlc"))
                    {
                        Stream resStream = thisExe.GetManifestResourceStream(rptName);
                        this.TryPrintOutReportControls(resStream, rptName.Replace(".rdlc", ""));
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, exc.Source);
            }
        }

        /// <summary>
        /// Loads the stream as XML and handles the first page header, body and page footer in that
        /// order, skipping any the definition lacks; a load error propagates to the caller.
        /// </summary>
        public void TryPrintOutReportControls(Stream resStream, string rptName)
        {
            XmlElement BodyElement = null;
            XmlElement HeaderElement = null;
            XmlElement FooterElement = null;

            XmlDocument rptDocument = new XmlDocument();
            rptDocument.Load(resStream);
            BodyElement = (XmlElement)rptDocument.DocumentElement.GetElementsByTagName("Body")[0];
            HeaderElement = (XmlElement)rptDocument.DocumentElement.GetElementsByTagName("PageHeader")[0];
            FooterElement = (XmlElement)rptDocument.DocumentElement.GetElementsByTagName("PageFooter")[0];

            if (HeaderElement != null)
            {
                PrintOutReportControls(HeaderElement, rptName);
            }
            if (BodyElement != null)
            {
                PrintOutReportControls(BodyElement, rptName);
            }
            if (FooterElement != null)
            {
                PrintOutReportControls(FooterElement, rptName);
            }

        }
        #region ReceiptReport

        /// <summary>
        /// Allows to open initial receiptreport.
        /// </summary>
        /// <param name="pTransactionID">ID of the transaction.</param>
        protected void ShowSalesReceipt(int pTransactionID)
        {
            // Uses the user's default store from the application client.
            this.ShowSalesReceipt(pTransactionID, this.applicationClient.UserDefaultStore);
        }

        /// <summary>
        /// Allows to open initial receiptreport.
        /// </summary>
        /// <param name="pTransactionID">ID of the transaction.</param>
        /// <param name="pStoreID">Store ID.</param>
        protected void ShowSalesReceipt(int pTransactionID, int pStoreID)
        {
            // Opens the receipt screen for a non-zero transaction ID, as an MDI child beside this
            // form when this form has an MDI parent, otherwise as a modal dialog owned by this
            // form; the previous cursor is restored on every path and errors are logged.
            Cursor curCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                if (pTransactionID != 0)
                {
                    Form screen = new SalesReceiptReportScreen(this.applicationClient, this.DefaultStore, pTransactionID);

                    if (this.MdiParent == null)
                    {
                        screen.MdiParent = null;
                    }
                    else
                    {
                        screen.MdiParent = this.MdiParent;
                    }

                    Cursor.Current = Cursors.Default;

                    if (this.MdiParent == null)                    
                        screen.ShowDialog(this);                    
                    else                    
                        screen.Show();                   
                }
            }
            catch (Exception ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
            }
            finally
            {
                Cursor.Current = curCursor;
            }
        }

        /// <summary>
        /// Creates the receipt screen by reflection from the ClientLibrary assembly with the
        /// current store identity and two flag arguments; no Show call is made here. A zero ID is
        /// ignored and errors are logged.
        /// </summary>
        protected void PrintSalesReceipt(int pTransactionID)
        {
            Cursor curCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                if (pTransactionID != 0)
                {
                    // Assembly.GetType returns null for an unknown name, and CreateInstance then
                    // throws, which is logged below.
                    Type screenType = System.Reflection.Assembly.Load("ClientLibrary").GetType("WirelessClient.Manage.Sales.SalesReceiptReportScreen");
                    Activator.CreateInstance(screenType, new Object[] { applicationClient, ApplicationClient.GetCurrentStoreIdentity(), pTransactionID, true, false });
                }
            }
            catch (Exception err)
            {
                ApplicationClient.WriteExceptionToLog(err);
            }
            finally
            {
                Cursor.Current = curCursor;
            }
        }
        #endregion ReceiptReport

        /// <summary>
        /// Opens the document editor for a GUID string; an empty string is ignored, and text that
        /// is not a GUID makes the Guid constructor throw, which is logged.
        /// </summary>
        protected void ShowDocEditor(string pID)
        {
            Cursor curCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                if (pID != string.Empty)
                {
                    DocumentFactory.OpenDocumentEditor(new Guid(pID));
                }
            }
            catch (Exception err)
            {
                ApplicationClient.WriteExceptionToLog(err);
            }
            finally
            {
                Cursor.Current = curCursor;
            }
        }
        #endregion

        #region form control
        /// <summary>
        /// Adds a link to the LinkedReports group; the action ID becomes the item key that
        /// exbLinkedReport_ItemClick passes to ActionManager.
        /// </summary>
        protected void AddReportLink(string pReportName, string pActionID)
        {
            UltraExplorerBarItem item = new UltraExplorerBarItem(pActionID);
            item.Text = pReportName;
            item.Settings.AppearancesSmall.Appearance.Image = ImageHelper.GetImage16("ReportLink").ToBitmap();
            item.Settings.AppearancesSmall.Appearance.FontData.Name = "Tahoma";
            item.Settings.AppearancesSmall.Appearance.FontData.UnderlineAsString = "True";
            item.Settings.AppearancesSmall.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            item.Settings.AppearancesSmall.Appearance.TextHAlign = Infragistics.Win.HAlign.Left;
            item.Settings.AppearancesSmall.Appearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            item.Settings.AppearancesSmall.Appearance.Cursor = System.Windows.Forms.Cursors.Hand;
            this.exbLinkedReport.Groups["LinkedReports"].Items.Add(item);
        }

        /// <summary>
        /// Shows the Advanced Parameters tab only when the selected inner tab, or the first
        /// displayed one when none is selected, holds controls; shows the linked-report bar only
        /// when it has items; then collapses the side panel.
        /// </summary>
        private void PrepareFilterPanel()
        {
            if (this.tcAdvToolBar.SelectedTab != null)
            {
                this.tpcAdvToolBar.Tab.Enabled = this.tcAdvToolBar.SelectedTab.TabPage.Controls.Count != 0;
            }
            else
            {
                this.tpcAdvToolBar.Tab.Enabled = this.tcAdvToolBar.FirstDisplayedTab.TabPage.Controls.Count != 0;
            }
            this.tpcAdvToolBar.Tab.Visible = this.tpcAdvToolBar.Tab.Enabled;

            this.exbLinkedReport.Enabled = this.exbLinkedReport.Groups["LinkedReports"].Items.Count != 0;
            this.LinkedReportVisible = this.exbLinkedReport.Enabled;

            this.FilterExpanded = false;
        }
        #endregion

        #region Fill Filter Report
        /// <summary>
        /// Hooks the filter panel events, builds dtFilter with Column, Condition, Value and the
        /// hidden FieldType and FieldName, localizes their captions and binds it to the grid. It is
        /// reached from RelatedReportsLoad, directly or through onSubmitRelatedReports.
        /// </summary>
        private void PrepareFilter()
        {
            this.egbFilter.ExpandedStateChanged += new EventHandler(this.egbFilter_ExpandedStateChanged);
            this.tcFilter.SelectedTabChanged += new SelectedTabChangedEventHandler(this.tcFilter_SelectedTabChanged);
            this.ugFilter.InitializeRow += new InitializeRowEventHandler(this.ugFilter_InitializeRow);
            this.ugFilter.InitializeLayout += new InitializeLayoutEventHandler(this.ugFilter_InitializeLayout);
            this.exbLinkedReport.ItemClick += new ItemClickEventHandler(this.exbLinkedReport_ItemClick);

            this.tbtnClearAll.Click += new EventHandler(this.tbtnClearAll_Click);
            this.tbtnClearCondition.Click += new EventHandler(this.tbtnClearCondition_Click);
            this.tbtnAplly.Click += new EventHandler(this.tbtnApply_Click);

            this.dtFilter = new DataTable();
            dtFilter.Columns.Add("Column", typeof(string));
            dtFilter.Columns.Add("Condition", typeof(string));
            dtFilter.Columns.Add("Value", typeof(string));
            dtFilter.Columns.Add("FieldType", typeof(int));
            dtFilter.Columns.Add("FieldName", typeof(string));


            // Column holds the caption of the source column and is not edited; CellClickAction
            // below only selects its cells.
            dtFilter.Columns["Column"].ReadOnly = true;



            string str = GetLocalizedString("ugFilter/:(column=Column,)");
            if (str != null)
            {
                this.dtFilter.Columns["Column"].Caption = str;
            }
            str = GetLocalizedString("ugFilter/:(column=Condition,)");
            if (str != null)
            {
                this.dtFilter.Columns["Condition"].Caption = str;
            }
            str = GetLocalizedString("ugFilter/:(column=Value,)");
            if (str != null)
            {
                this.dtFilter.Columns["Value"].Caption = str;
            }
            str = GetLocalizedString("ugFilter/:(column=FieldType,)");
            if (str != null)
            {
                this.dtFilter.Columns["FieldType"].Caption = str;
            }
            str = GetLocalizedString("ugFilter/:(column=FieldName,)");
            if (str != null)
            {
                this.dtFilter.Columns["FieldName"].Caption = str;
            }
            this.ugFilter.DataSource = dtFilter;


            // Widths are set by position, which follows the order the columns were added: Column,
            // Condition, Value.
            ColumnsCollection cols = this.ugFilter.DisplayLayout.Bands[0].Columns;
            cols[0].Width = 100;
            cols[1].Width = 70;
            cols[2].Width = 90;

            // FieldType and FieldName stay hidden; InitializeRow and GetFilter read them to pick
            // the editor and to name the column in the filter expression.
            cols["FieldType"].Hidden = true;

            cols["FieldName"].Hidden = true;
            cols["Column"].CellClickAction = CellClickAction.CellSelect;
            // Condition can only be picked from the per-row list built by GetFilterList.
            cols["Condition"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            cols["Condition"].SortIndicator = SortIndicator.Disabled;

            cols["Value"].SortIndicator = SortIndicator.Disabled;

            this.PrepareFilterPanel();
        }

        /// <summary>
        /// Reads the filterable columns of the main table into the filter grid.
        /// </summary>
        private void ReadFilterInfo()
        {
            try
            {
                if (this.dtFilter != null)
                {
                    this.dtFilter.Clear();
                    // The previous row filter is cleared so new data starts unfiltered and the
                    // Filtered label is hidden.
                    this.SetFilter("");
                    if (this.MainTable != string.Empty && this.dataset.Tables[this.MainTable].Rows.Count > 0)
                    {
                        var dt = this.dataset.Tables[this.MainTable];
                        for (int i = 0; i < dt.Columns.Count; i++)
                        {
                            // Columns whose AutoIncrementStep is -1 are left out; every other
                            // column, including those with the default step of 1, becomes a row
                            // starting with the blank condition "0", an empty value, the
                            // DataType2Int code and the real column name.
                            if (dt.Columns[i].AutoIncrementStep != -1)
                            {
                                DataRow row = this.dtFilter.NewRow();
                                row["Column"] = dt.Columns[i].Caption;
                                row["Condition"] = "0";
                                row["Value"] = "";
                                row["FieldType"] = DataType2Int(dt.Columns[i].DataType);
                                row["FieldName"] = dt.Columns[i].ColumnName;
                                dtFilter.Rows.Add(row);
                            }
                        }
                    }
                    // Reloading the grid rows lets InitializeRow build the condition list and
                    // editor for each new row.
                    this.ugFilter.Rows.Refresh(RefreshRow.ReloadData);
                }
            }
            catch (Exception e)
            {
                ApplicationClient.WriteExceptionToLog(e);
            }
            finally
            {
                if (this.dtFilter != null)
                {
                    // The filter panel is usable only when there is at least one filter row.
                    this.pnlRFTop.Enabled = this.dtFilter.Rows.Count != 0;
                }
            }
        }

        /// <summary>
        /// Condition and Value always show their buttons, and masked Value text keeps its literal
        /// characters in the stored value.
        /// </summary>
        void ugFilter_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.Bands[0].Columns["Condition"].ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            e.Layout.Bands[0].Columns["Value"].ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;

            e.Layout.Bands[0].Columns["Value"].MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
            e.Layout.Bands[0].Columns["Value"].MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
        }

        /// <summary>
        /// Gives each row its own condition list and Value editor from the FieldType code; when
        /// GetEmbedEditor returns null, for code 8 or after an error, the cell keeps the grid's
        /// default editor.
        /// </summary>
        void ugFilter_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            string sFilter_Type = e.Row.Cells["FieldType"].Text;


            e.Row.Cells["Condition"].ValueList = GetFilterList(sFilter_Type);

            EmbeddableEditorBase Editor = GetEmbedEditor(sFilter_Type, e.Row.Cells["FieldName"].Text) as EmbeddableEditorBase;
            if (Editor != null)
            {
                e.Row.Cells["Value"].Editor = Editor;
            }

        }

        /// <summary>
        /// Filter Apply Click
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event args.</param>
        private void tbtnApply_Click(object sender, System.EventArgs e)
        {
            // Commits pending grid edits, joins the non-empty expressions from GetFilter with AND
            // and applies them to MainTable's DefaultView, refreshing the report only when the
            // filter changed. Rows giving "Qty > 5" and "Name like '%ab%'" produce "Qty > 5 AND
            // Name like '%ab%'".
            Cursor curCursor = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                string sFilter = string.Empty;
                this.ugFilter.UpdateData();
                for (int i = 0; i < this.ugFilter.Rows.Count; i++)
                {
                    string c = GetFilter(this.ugFilter.Rows[i]);
                    if ((sFilter != string.Empty) && (c != string.Empty))
                    {
                        sFilter += " AND " + c;
                    }
                    else
                    {
                        sFilter += c;
                    }
                }
                if (this.dataset.Tables[this.MainTable].DefaultView.RowFilter != sFilter)
                {
                    this.SetFilter(sFilter);
                    this.repViwer.RefreshReport();
                }
            }
            finally
            {
                Cursor.Current = curCursor;
            }
        }

        /// <summary>
        /// RowFilter is assigned only when it differs, and the Filtered label shows whenever the
        /// resulting filter is non-empty.
        /// </summary>
        private void SetFilter(string pFilter)
        {
            if (this.dataset.Tables[this.MainTable].DefaultView.RowFilter != pFilter)
            {
                this.dataset.Tables[this.MainTable].DefaultView.RowFilter = pFilter;
            }
            this.lblFilterState.Visible = this.dataset.Tables[this.MainTable].DefaultView.RowFilter != string.Empty;
        }

        /// <summary>
        /// Sets every condition to the blank "0", which GetFilter ignores; values stay, and nothing
        /// changes in the report until Apply is clicked.
        /// </summary>
        private void tbtnClearCondition_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.ugFilter.Rows.Count; i++)
            {
                this.ugFilter.Rows[i].Cells["Condition"].Value = "0";
            }
        }

        /// <summary>
        /// Clears both value and condition of every row; the current row filter stays in force
        /// until Apply is clicked.
        /// </summary>
        private void tbtnClearAll_Click(object sender, EventArgs e)
        {

            for (int i = 0; i < this.ugFilter.Rows.Count; i++)
            {
                this.ugFilter.Rows[i].Cells["Value"].Value = "";
                this.ugFilter.Rows[i].Cells["Condition"].Value = "0";
            }
        }

        /// <summary>
        /// Expanding the side panel keeps the parameters panel open only while the Advanced
        /// Parameters tab is selected; collapsing the side panel always expands it.
        /// </summary>
        private void egbFilter_ExpandedStateChanged(object sender, EventArgs e)
        {
            if (this.egbFilter.Expanded)
            {
                this.egbParameters.Expanded = this.tcFilter.SelectedTab.Key == "AdvancedParameters";
            }
            else
            {
                this.egbParameters.Expanded = true;
            }
        }

        /// <summary>
        /// Fires the action whose key AddReportLink stored; an item with an empty key does nothing,
        /// action errors are logged, and the cursor is restored on every path.
        /// </summary>
        private void exbLinkedReport_ItemClick(object sender, ItemEventArgs e)
        {
            if (e.Item.Key != string.Empty)
            {
                Cursor curCursor = Cursor.Current;
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    try
                    {
                        ActionManager.Instance.FireAction(e.Item.Key);
                    }
                    catch (Exception exc)
                    {
                        ApplicationClient.WriteExceptionToLog(exc);
                    }
                }
                finally
                {
                    Cursor.Current = curCursor;
                }
            }
        }

        /// <summary>
        /// Selecting Advanced Parameters expands the parameters panel, and any other tab collapses
        /// it.
        /// </summary>
        private void tcFilter_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            this.egbParameters.Expanded = e.Tab.Key == "AdvancedParameters";
        }
        #endregion

        #region call report method

        /// <summary>
        /// Added function for calling the Static method given and 
        /// executing it.
        /// </summary>
        /// <param name="ClassName">Name of the Report Class to Call.</param>
        /// <param name="MethodName">Name of the Reuqired Method in the Report class.</param>
        protected void CallReport(string ClassName, string MethodName)
        {
            // Invokes a public static parameterless method by name on a type found with
            // Type.GetType, so the name has to be assembly-qualified unless the type lives in the
            // calling assembly or mscorlib; an unknown type or method ends in a logged exception.
            Cursor curCursor = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    System.Type type = System.Type.GetType(ClassName);
                    type.InvokeMember(
                    MethodName,
                    BindingFlags.InvokeMethod | BindingFlags.Static | BindingFlags.Public,
                    null,
                    null,
                    null
                    );
                }
                catch (Exception exc)
                {
                    ApplicationClient.WriteExceptionToLog(exc);
                }
            }
            finally
            {
                Cursor.Current = curCursor;
            }
        }

        #endregion call report method

        #region Filter
        /// <summary>
        /// Maps the FieldType code to a Value editor: 1 check box, 2 date with a mask from the UI
        /// language, 3 time using the long time pattern plus "tt", 4 single character, 5 combo of
        /// the column's distinct values, 6 integer mask, 7 decimal mask. Any other code, or an
        /// exception, gives null.
        /// </summary>
        private object GetEmbedEditor(string pType, string Column)
        {
            try
            {
                int iType = Convert.ToInt16(pType);

                DefaultEditorOwnerSettings settings = new DefaultEditorOwnerSettings();
                EmbeddableEditorBase editor;
                if (iType == 1)
                {
                    settings.DataType = typeof(bool);
                    editor = new CheckEditor(new DefaultEditorOwner(settings));
                    return editor;
                }
                else if (iType == 2)
                {
                    settings.DataType = typeof(System.DateTime);

                    // en-US uses a fixed mask; other languages lower-case their short date
                    // pattern, so "dd.MM.yyyy" becomes "dd.mm.yyyy".
                    if (MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.CurrentLanguage.Code == "en-US")
                    {
                        settings.MaskInput = "mm/dd/yyyy";
                    }
                    else
                    {
                        settings.MaskInput = MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.CurrentLanguage.CultureInfo.DateTimeFormat.ShortDatePattern.ToLower();
                    }


                    editor = new DateTimeEditor(new DefaultEditorOwner(settings));
                    return editor;
                }
                else if (iType == 3)
                {
                    settings.DataType = typeof(System.DateTime);
                    settings.MaskInput = MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.CurrentLanguage.CultureInfo.DateTimeFormat.LongTimePattern.ToLower() + " " + "tt";

                    editor = new EditorWithMask(new DefaultEditorOwner(settings));
                    return editor;
                }
                else if (iType == 4)
                {
                    settings.DataType = typeof(System.Char);
                    settings.MaxLength = 1;
                    editor = new EditorWithMask(new DefaultEditorOwner(settings));
                    return editor;
                }
                else if (iType == 5)
                {
                    settings.ValueList = GetDistinctValue(Column);
                    settings.DataType = typeof(string);
                    editor = new EditorWithCombo(new DefaultEditorOwner(settings));
                    return editor;
                }
                else if (iType == 6)
                {
                    settings.DataType = typeof(int);
                    editor = new EditorWithMask(new DefaultEditorOwner(settings));
                    settings.MaskInput = "-nnnnnnnn";
                    return editor;
                }
                else if (iType == 7)
                {
                    settings = new DefaultEditorOwnerSettings();
                    settings.DataType = typeof(Double);
                    settings.MaskInput = "-nnnnnnnn.nnnn";
                    editor = new EditorWithMask(new DefaultEditorOwner(settings));

                    return editor;
                }
            }
            catch (Exception e)
            {
                ApplicationClient.WriteExceptionToLog(e);
            }
            return null;
        }

        /// <summary>
        /// Builds the condition choices whose keys DecodeCondition and GetFilter read: 0 blank, 1
        /// "=" and 2 "&lt;&gt;" for every type; 3 to 6 comparisons for all but boolean (1); 7 to 10
        /// text matching only for char (4) and string (5).
        /// </summary>
        private ValueList GetFilterList(string pType)
        {
            ValueList V = new ValueList();
            int iType = Convert.ToInt16(pType);
            V.ValueListItems.Add(0, "  ");
            V.ValueListItems.Add(1, "=");//Equals
            V.ValueListItems.Add(2, "<>");//Not Equals

            if (iType != 1)
            {
                V.ValueListItems.Add(3, "<");//Less 
                V.ValueListItems.Add(4, "<=");//Less than Equals 
                V.ValueListItems.Add(5, ">");//Graeter 
                V.ValueListItems.Add(6, ">=");//Graeter than equals
                if (iType == 4 || iType == 5)
                {
                    V.ValueListItems.Add(7, "consist");//Contain 
                    V.ValueListItems.Add(8, "exclude");//Not Contain
                    V.ValueListItems.Add(9, "starting");//At beginning 
                    V.ValueListItems.Add(10, "ending");//at end
                }
            }
            return V;
        }


        /// <summary>
        /// Collects the distinct values of a MainTable column into an ascending list for the string
        /// editor; the Hashtable keys make duplicates, including repeated DBNull, appear once. With
        /// MainTable empty the list is empty.
        /// </summary>
        private ValueList GetDistinctValue(string sourceColumn)
        {
            ValueList V = new ValueList();
            if (this.MainTable != string.Empty)
            {
                Hashtable uniqueHash = new Hashtable();
                foreach (DataRow row in this.dataset.Tables[this.MainTable].Rows)
                {
                    uniqueHash[row[sourceColumn]] = row[sourceColumn];
                }
                foreach (object DVal in uniqueHash.Values)
                {
                    V.ValueListItems.Add(DVal);
                }
                V.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            }
            return V;
        }

        /// <summary>
        /// Type codes shared by GetEmbedEditor, GetFilterList and GetFilter: 1 bool, 2 DateTime, 3
        /// TimeSpan, 4 char, 5 string, 6 integer types, 7 decimal, double and float, 8 anything
        /// else.
        /// </summary>
        private int DataType2Int(Type pType)
        {
            if (pType == typeof(bool))
            {
                return 1;
            }
            else if (pType == typeof(System.DateTime))
            {
                return 2;
            }
            else if (pType == typeof(TimeSpan))
            {
                return 3;
            }
            else if (pType == typeof(Char))
            {
                return 4;
            }
            else if (pType == typeof(String))
            {
                return 5;
            }
            else if ((pType == typeof(Int32)) || (pType == typeof(Int64)) || (pType == typeof(Int16)) || (pType == typeof(SByte)) ||
                    (pType == typeof(uint)) || (pType == typeof(UInt16)) || (pType == typeof(UInt32)) || (pType == typeof(UInt64)) ||
                    (pType == typeof(Byte)))
            {
                return 6;
            }
            else if ((pType == typeof(Decimal)) || (pType == typeof(Double)) || (pType == typeof(Single)))
            {
                return 7;
            }
            else
            {
                return 8;
            }
        }

        /// <summary>
        /// Operator text for condition keys 1 to 10; keys 7, 9 and 10 all become " like " and
        /// differ only in where GetFilter places the % wildcards. Any other key gives "".
        /// </summary>
        private string DecodeCondition(int pValue)
        {
            string s = string.Empty;
            switch (pValue)
            {
                case 1:
                    s = " = ";//"Eq";
                    break;
                case 2:
                    s = " <> ";//"Not Eq";
                    break;
                case 3:
                    s = " < "; //"Less";
                    break;
                case 4:
                    s = " <= "; //"Less Or Eq";
                    break;
                case 5:
                    s = " > "; //"Greater";
                    break;
                case 6:
                    s = " >= "; //"Greater or Eq";
                    break;
                case 7:
                    s = " like ";//"Contain"
                    break;
                case 8:
                    s = " not like "; //"Not Contain";
                    break;
                case 9:
                    s = " like "; //"Starts With";
                    break;
                case 10:
                    s = " like ";//"Ends With";
                    break;
            }
            return s;
        }

        /// <summary>
        /// Turns one grid row into a DataView filter expression; the blank condition "0" or an
        /// empty trimmed value gives "", which the Apply handler skips. Date and time types use #
        /// literals in invariant culture and treat the value as a whole day: "=" becomes FieldName
        /// &gt;= DT AND FieldName &lt;= DT plus one day minus one millisecond, "&lt;" compares with
        /// the start of that day and "&gt;" with its last millisecond. A value that does not parse
        /// as a date, or a text-only condition, gives "".
        /// </summary>
        private string GetFilter(UltraGridRow rw)
        {
            int lc = Convert.ToInt16(rw.Cells["Condition"].Value);
            if (lc == 0)
            {
                return "";
            }
            string sVal = (rw.Cells["Value"].Value).ToString().Trim();
            if (sVal == string.Empty)
            {
                return "";
            }
            int pType = Convert.ToInt16(rw.Cells["FieldType"].Value);
            if (pType == 2 || pType == 3)
            {
                string s = "";
                DateTime DT;
                if (DateTime.TryParse(sVal, out DT))
                {
                    switch (lc)
                    {
                        case 1:
                            s = rw.Cells["FieldName"].Text + " >= #" + DT.ToString(CultureInfo.InvariantCulture) + "# AND " + rw.Cells["FieldName"].Text + " <= #" + DT.AddDays(1).AddMilliseconds(-1).ToString(CultureInfo.InvariantCulture) + "#";
                            break;
                        case 2:
                            s = rw.Cells["FieldName"].Text + " < #" + DT.ToString(CultureInfo.InvariantCulture) + "# OR " + rw.Cells["FieldName"].Text + " > #" + DT.AddDays(1).AddMilliseconds(-1).ToString(CultureInfo.InvariantCulture) + "#";
                            break;
                        case 3:
                            s = rw.Cells["FieldName"].Text + " < #" + DT.ToString(CultureInfo.InvariantCulture) + "#";
                            break;
                        case 4:
                            s = rw.Cells["FieldName"].Text + " <= #" + DT.AddDays(1).AddMilliseconds(-1).ToString(CultureInfo.InvariantCulture) + "#";
                            break;
                        case 5:
                            s = rw.Cells["FieldName"].Text + " > #" + DT.AddDays(1).AddMilliseconds(-1).ToString(CultureInfo.InvariantCulture) + "#";
                            break;
                        case 6:
                            s = rw.Cells["FieldName"].Text + " >= #" + DT.ToString(CultureInfo.InvariantCulture) + "#";
                            break;
                    }
                }
                return s;
            }
            // Char and string values get wildcards for keys 7 to 10 and are quoted with embedded
            // quotes doubled, so condition 7 with ab'c gives Name like '%ab''c%'; other types are
            // appended unquoted, as in Qty > 5.
            if (pType == 4 || pType == 5)
            {
                switch (lc)
                {
                    case 7:
                    case 8:
                        sVal = "%" + sVal + "%";
                        break;
                    case 9:
                        sVal = sVal + "%";
                        break;
                    case 10:
                        sVal = "%" + sVal;
                        break;
                }
                sVal = "'" + sVal.Replace("'", "''") + "'";
            }
            return rw.Cells["FieldName"].Text + DecodeCondition(lc) + sVal;
        }

        private void tcToolBar_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
        }
        #endregion

        #endregion

    }

    /// <summary>
    /// Orders controls by X and then by Y, so SetTabOrderControls numbers them column by column
    /// from left to right; two controls at the same location compare as 0.
    /// </summary>
    public class ControlXYSorter : IComparer<System.Windows.Forms.Control>
    {
        public int Compare(System.Windows.Forms.Control ctrl1, System.Windows.Forms.Control ctrl2)
        {
            int Xcmp = ctrl1.Location.X.CompareTo(ctrl2.Location.X);
            int Ycmp = ctrl1.Location.Y.CompareTo(ctrl2.Location.Y);

            return (Xcmp == 0) ? Ycmp : Xcmp;
        }
    }
}
