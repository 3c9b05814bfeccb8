/*
 * Shows the customers matched by a CRM filter, either by saving and then running a filter document
 * passed in, or by running an existing filter given by its id. Each constructor composes extension
 * imports, builds the designer UI and stores its input. Load binds the grid to the document's
 * Customers table, shows the progress panel and queues the query on the thread pool. The worker
 * merges results into the document, formats the grid and hides the panel, using Invoke or
 * BeginInvoke for the UI work. Hiding the panel raises VisibleChanged, which enables Excel export
 * and fills the record counter; IsError is shared between the worker and UI threads under a lock.
 */
#region System References

using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

#endregion System References

#region Common Framework References

using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;
using WW.Common.Data;
using ValnoLia.Contract.Extensions.Wireless.UIP.Activation;

#endregion Common Framework References

#region Extension Framework References

using ValnoLia.Contract.Extensions.DocumentFramework.CRM;
using ValnoLia.CRM.Contract;

#endregion Extension Framework References

namespace ValnoLia.Client.CRM.FilterScreen
{
    /// <summary>
    /// Summary description for CustomerListPreviewForm.
    /// </summary>
    internal class CustomerListPreviewForm : FormBase
    {
        /// <summary>
        /// Holds both the filter definition and the result tables the grid binds to. It is set by
        /// the document constructor or created in Load for the id path, and is then read and
        /// written by both the UI thread and a pool thread.
        /// </summary>
        private FilterDocument _document;
        private GridHelper _gridHelper;
        /// <summary>
        /// Read and written only through IsError, which guards it with _syncObject.
        /// </summary>
        private bool _isError = false;
        /// <summary>
        /// A value of -1 means no saved filter id; Load takes the view path only when this is zero
        /// or more.
        /// </summary>
        private int _id = -1;
        private object _syncObject = new object();
        /// <summary>
        /// Created by Compose only when the extension assembly is present, and disposed in Dispose;
        /// otherwise it stays null.
        /// </summary>
        private CompositionContainer _container;
        #region Properties

        /// <summary>
        /// Filled by Compose and left null when the extension assembly is missing, so FormatGrid
        /// checks for null before reading IsActivationEnabled.
        /// </summary>
        [Import]
        private IActivationModuleExtension Extension
        {
            get;
            set;
        }

        /// <summary>
        /// Also left null without the extension assembly; Load uses it only after a null check, to
        /// relabel one customer type.
        /// </summary>
        [Import]
        public ICRMExtension CRMExtension
        {
            get;
            set;
        }

        /// <summary>
        /// Set from the pool thread when a load fails and read on the UI thread by the
        /// VisibleChanged handler, so every access takes the lock.
        /// </summary>
        private bool IsError
        {
            get
            {
                lock (_syncObject)
                {
                    return _isError;
                }
            }

            set
            {
                lock (_syncObject)
                {
                    _isError = value;
                }
            }
        }

        #endregion Properties

        #region Constructor

        /// <summary>
        /// With this constructor _document stays null and _id stays -1, so Load queues no work and
        /// _gridHelper is never created.
        /// </summary>
        public CustomerListPreviewForm()
        {
            // Create composition container and compose parts
            Compose();
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// The caller's document is stored as is; LoadPreviewCustomers later writes the saved
        /// filter ID and the results into its tables.
        /// </summary>
        public CustomerListPreviewForm(FilterDocument document)
        {
            // Create composition container and compose parts
            Compose();
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            _document = document;
            _gridHelper = new GridHelper(this.gridCustomers);

            // Export stays off until the progress panel is hidden with no error recorded.
            this.toolbarsManager.Tools["Excel"].SharedProps.Enabled = false;
        }

        /// <summary>
        /// Only the id is stored here; Load creates the empty document that the results are merged
        /// into.
        /// </summary>
        public CustomerListPreviewForm(int id)
        {
            // Create composition container and compose parts
            Compose();
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            this._id = id;
            _gridHelper = new GridHelper(this.gridCustomers);

            this.toolbarsManager.Tools["Excel"].SharedProps.Enabled = false;
        }
        #endregion Constructor

        #region Methods

        /// <summary>
        /// The grid is bound before the work is queued, so rows merged later on the UI thread show
        /// up in it. Application.DoEvents lets the progress panel paint before the method returns.
        /// </summary>
        private void CustomerListPreviewForm_Load(object sender, System.EventArgs e)
        {
            if (null != _document)
            {
                this.gridCustomers.DataSource = _document.Customers;
                this.tableLayoutProgress.Visible = true;
                Application.DoEvents();

                try
                {
                    // A failure to queue is handled here; failures inside the worker are caught by
                    // the worker itself.
                    ThreadPool.QueueUserWorkItem(new WaitCallback(this.LoadPreviewCustomers));
                }
                catch(Exception ex)
                {
                    this.tableLayoutProgress.Visible = false;
                    this.IsError = true;
                    WorkspaceCore.HandleException(ex);
                }
            }
            else if(_id >= 0)
            {
                _document = new FilterDocument();
                this.gridCustomers.DataSource = _document.Customers;

                this.tableLayoutProgress.Visible = true;
                Application.DoEvents();

                try
                {
                    ThreadPool.QueueUserWorkItem(new WaitCallback(this.LoadViewCustomers), _id);
                }
                catch (Exception ex)
                {
                    this.IsError = true;
                    this.tableLayoutProgress.Visible = false;
                    WorkspaceCore.HandleException(ex);
                }
            }

            // With the three designer value lists, index 1 is CustomerTypes and its item 1 is the
            // entry whose value is 1. That entry's caption is replaced with the extension's text.
            if (null != CRMExtension && 2 < this.gridCustomers.DisplayLayout.ValueLists.Count)
            {
                this.gridCustomers.DisplayLayout.ValueLists[1].ValueListItems[1].DisplayText = CRMExtension.GetCustomerTypeCaption(ValnoLia.Contract.Extensions.DocumentFramework.CRM.CustomerType.NonActivatedCustomer);
            }
        }

        /// <summary>
        /// base.OnLoad raises Load, so CustomerListPreviewForm_Load runs before the SSN caption is
        /// set. rows[0] expects at least one localization row whose ReferenceCaption is SSN.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            WirelessDataSet.LocalizationLabelsRow[] rows = WirelessClient.ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'SSN'") as WirelessDataSet.LocalizationLabelsRow[];

            this.gridCustomers.DisplayLayout.Bands[0].Columns["SSN"].Header.Caption = rows[0].Caption;
        }

        /// <summary>
        /// Filters[0].ID is written by the worker on the preview path and merged in on the view
        /// path, so it is valid only after a load succeeds.
        /// </summary>
        private void toolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            if (e.Tool.Key == "Excel" && null != _document)
            {
                CustomerListExcelExportForm.DoExport(_document.Filters[0].ID, this);
            }
        }

        private void buttonClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void tableLayoutProgress_VisibleChanged(object sender, System.EventArgs e)
        {
            // This handler runs on both show and hide. Export is enabled only when the panel is
            // hidden and IsError is false.
            this.toolbarsManager.Tools["Excel"].SharedProps.Enabled = (!this.tableLayoutProgress.Visible && !this.IsError);

            // The counter is updated only when the execution slip has exactly one row. While the
            // panel is visible the label is cleared. When hidden, with 100 grid rows and QtyRows
            // 250, both numbers are passed to the formatter together with the singular and plural
            // words.
            if(null != _document && _document.ExecutionSlip.Rows.Count == 1)
            {
                int qtyRecords = _document.ExecutionSlip[0].QtyRows;
                string records = this.tableLayoutProgress.Visible == false ? RecordsCounterHelper.GetFormattedStringLimited(gridCustomers.Rows.Count, qtyRecords, this.GetLocalizedString("Customer"), this.GetLocalizedString("Customers")) : string.Empty;
                this.labelCounter.Text = records;
            }
        }

        /// <summary>
        /// Runs on a pool thread. The filter is saved first so that it gets an ID. That ID is
        /// copied into the document and the filter is run by it. The bound Customers table is
        /// changed only through Invoke, because the grid is tied to it.
        /// </summary>
        private void LoadPreviewCustomers(object StateInfo)
        {
            try
            {
                CRMFilters filter = CRMManager.SaveFilter(_document);

                _document.Filters[0].ID = filter.Filters[0].ID;
                CRMFilters filters = CRMManager.RunFilter(_document.Filters[0].ID, true);

                this.Invoke(new MethodInvoker(delegate
                {
                    this._document.Customers.Clear();
                    this._document.Customers.AcceptChanges();
                    this._document.Customers.Merge(filters.Customers);
                }));

                // ExecutionSlip is refilled before FormatGrid and HideProgress. The VisibleChanged
                // handler reads QtyRows from it when the panel hides.
                this._document.ExecutionSlip.Clear();
                this._document.ExecutionSlip.AcceptChanges();
                this._document.ExecutionSlip.Merge(filters.ExecutionSlip);

                this.Invoke(new EventHandler(FormatGrid), new object[] { null, EventArgs.Empty });

                // HideProgress is also called in finally; a second hide leaves the panel hidden.
                this.HideProgress();
            }
            catch (Exception ex)
            {
                // IsError is set before the finally block queues the hide, so the VisibleChanged
                // handler sees the error and keeps export disabled.
                this.IsError = true;
                WorkspaceCore.HandleException(ex);

            }
            finally
            {
                this.HideProgress();
            }
        }

        /// <summary>
        /// StateInfo is the boxed _id passed by Load. Filters are merged here into the empty
        /// document, which supplies the Filters[0] row that FormatGrid, SetCaption and export read.
        /// </summary>
        private void LoadViewCustomers(object StateInfo)
        {
            try
            {
                CRMFilters filters = CRMManager.RunFilter((int)StateInfo, true);

                this.Invoke(new MethodInvoker(delegate
                {
                    this._document.Customers.Merge(filters.Customers);
                }));
                this._document.Filters.Merge(filters.Filters);
                this._document.ExecutionSlip.Merge(filters.ExecutionSlip);

                // FormatGrid runs only after Filters is merged, since it reads
                // Filters[0].CustomerType.
                this.Invoke(new EventHandler(FormatGrid), new object[] { null, EventArgs.Empty });

                this.HideProgress();
            }
            catch(Exception ex)
            {
                this.IsError = true;
                WorkspaceCore.HandleException(ex);
            }
            finally
            {
                this.HideProgress();
            }
        }

        /// <summary>
        /// When called from the pool thread, this method queues itself on the UI thread with
        /// BeginInvoke and returns without waiting.
        /// </summary>
        private void HideProgress()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(HideProgress));
                return;
            }

            this.tableLayoutProgress.Visible = false;
        }

        /// <summary>
        /// Runs on the UI thread. It shows only the columns returned by the helper plus the four
        /// marketing flags, and maps coded values to text through the value lists with these keys:
        /// AccountTypes (P/B), CustomerTypes (0–2) and Marketing (false/true). Any error is passed
        /// to WorkspaceCore.HandleException instead of being rethrown.
        /// </summary>
        private void FormatGrid(object sender, System.EventArgs e)
        {
            try
            {
                this.SetCaption();

                if (null != _document)
                {
                    List<string> columnList = CustomerListColumnsHelper.GetColumnList(_document.Filters[0].CustomerType,true);
                    columnList.AddRange(new string[]
                    {
                        "IsMarketingDoNotCall",
                        "IsMarketingDoNotEmail",
                        "IsMarketingDoNotSMS",
                        "IsMarketingDoNotDirectMail"
                    });

                    foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn column in this.gridCustomers.DisplayLayout.Bands[0].Columns)
                    {
                        column.Hidden = !columnList.Contains(column.Key);
                    }

                    this.gridCustomers.DisplayLayout.Bands[0].Columns["AccountType"].ValueList = this.gridCustomers.DisplayLayout.ValueLists["AccountTypes"];
                    this.gridCustomers.DisplayLayout.Bands[0].Columns["AccountType"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
                    this.gridCustomers.DisplayLayout.Bands[0].Columns["AccountType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

                    this.gridCustomers.DisplayLayout.Bands[0].Columns["CustomerTypeID"].ValueList = this.gridCustomers.DisplayLayout.ValueLists["CustomerTypes"];
                    this.gridCustomers.DisplayLayout.Bands[0].Columns["CustomerTypeID"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
                    this.gridCustomers.DisplayLayout.Bands[0].Columns["CustomerTypeID"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

                    this.gridCustomers.DisplayLayout.Bands[0].Columns["IsMarketingDoNotCall"].ValueList = this.gridCustomers.DisplayLayout.ValueLists["Marketing"];
                    this.gridCustomers.DisplayLayout.Bands[0].Columns["IsMarketingDoNotCall"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
                    this.gridCustomers.DisplayLayout.Bands[0].Columns["IsMarketingDoNotCall"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

                    this.gridCustomers.DisplayLayout.Bands[0].Columns["IsMarketingDoNotEmail"].ValueList = this.gridCustomers.DisplayLayout.ValueLists["Marketing"];
                    this.gridCustomers.DisplayLayout.Bands[0].Columns["IsMarketingDoNotEmail"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
                    this.gridCustomers.DisplayLayout.Bands[0].Columns["IsMarketingDoNotEmail"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

                    this.gridCustomers.DisplayLayout.Bands[0].Columns["IsMarketingDoNotSMS"].ValueList = this.gridCustomers.DisplayLayout.ValueLists["Marketing"];
                    this.gridCustomers.DisplayLayout.Bands[0].Columns["IsMarketingDoNotSMS"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
                    this.gridCustomers.DisplayLayout.Bands[0].Columns["IsMarketingDoNotSMS"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

                    this.gridCustomers.DisplayLayout.Bands[0].Columns["IsMarketingDoNotDirectMail"].ValueList = this.gridCustomers.DisplayLayout.ValueLists["Marketing"];
                    this.gridCustomers.DisplayLayout.Bands[0].Columns["IsMarketingDoNotDirectMail"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
                    this.gridCustomers.DisplayLayout.Bands[0].Columns["IsMarketingDoNotDirectMail"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

                    // Phone and carrier columns are forced hidden only when the extension is
                    // loaded and reports activation disabled. With no extension they keep the
                    // visibility set by the column list.
                    if (null != Extension && !Extension.IsActivationEnabled)
                    {
                        this.gridCustomers.DisplayLayout.Bands[0].Columns["PhoneName"].Hidden = this.gridCustomers.DisplayLayout.Bands[0].Columns["MobilePhone"].Hidden = this.gridCustomers.DisplayLayout.Bands[0].Columns["PhoneID"].Hidden = this.gridCustomers.DisplayLayout.Bands[0].Columns["CarrierName"].Hidden = this.gridCustomers.DisplayLayout.Bands[0].Columns["CarrierID"].Hidden = true;
                    }
                }
                else
                {
                    // With no document, every column is hidden.
                    foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn column in this.gridCustomers.DisplayLayout.Bands[0].Columns)
                    {
                        column.Hidden = true;
                    }
                }
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        #endregion Methods

        /// <summary>
        /// Create composition container and compose parts.
        /// </summary>
        private void Compose()
        {
            // Composition happens only when Client.Extensions.dll sits in the application base
            // directory. Otherwise both imports stay null and no container is made. The form
            // itself is added as a part, so composing fills its [Import] properties.
            if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Client.Extensions.dll")))
            {
                var catalog = new AssemblyCatalog(Assembly.Load("Client.Extensions, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"));
                var batch = new CompositionBatch();

                batch.AddPart(this);
                _container = new CompositionContainer(catalog);
                _container.Compose(batch);
            }
        }

        private void SetCaption()
        {
            // With no filter row the designer title "Customer List Preview" is kept.
            if (null == _document || null == _document.Filters || _document.Filters.Rows.Count == 0)
            {
                return;
            }

            try
            {
                // For a filter named Leads the title becomes "Leads" in quotes, followed by the
                // localized FilterPreview text.
                this.Text = string.Format("\"{0}\" {1}", _document.Filters.Rows[0]["Name"], this.GetLocalizedString("FilterPreview"));
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The composition container is disposed along with the designer components, and only
            // on an explicit dispose.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }

                if (_container != null)
                {
                    _container.Dispose();
                }
            }
            base.Dispose( disposing );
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CustomerListPreviewForm));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(12982532);
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(27258579);
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueList valueList3 = new Infragistics.Win.ValueList(30435001);
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainBar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Excel");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Counter");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Excel");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popup");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Excel");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool2 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Counter");
            this.labelCounter = new Infragistics.Win.Misc.UltraLabel();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.labelLine = new Infragistics.Win.Misc.UltraLabel();
            this.buttonClose = new Infragistics.Win.Misc.UltraButton();
            this.panelFill = new System.Windows.Forms.Panel();
            this.tableLayoutProgress = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBoxProgress = new System.Windows.Forms.PictureBox();
            this.labelLoading = new Infragistics.Win.Misc.UltraLabel();
            this.gridCustomers = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._FormBase_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormBase_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormBase_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormBase_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.panelBottom.SuspendLayout();
            this.panelFill.SuspendLayout();
            this.tableLayoutProgress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCustomers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // labelCounter
            // 
            appearance1.ForeColor = System.Drawing.Color.RoyalBlue;
            appearance1.TextHAlign = Infragistics.Win.HAlign.Right;
            this.labelCounter.Appearance = appearance1;
            this.labelCounter.BackColor = System.Drawing.Color.Transparent;
            this.labelCounter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelCounter.Location = new System.Drawing.Point(391, 3);
            this.labelCounter.Name = "labelCounter";
            this.labelCounter.Size = new System.Drawing.Size(139, 15);
            this.labelCounter.TabIndex = 4;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.labelLine);
            this.panelBottom.Controls.Add(this.buttonClose);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 536);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(910, 30);
            this.panelBottom.TabIndex = 0;
            // 
            // labelLine
            // 
            this.labelLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.labelLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelLine.Location = new System.Drawing.Point(0, 0);
            this.labelLine.Name = "labelLine";
            this.labelLine.Size = new System.Drawing.Size(910, 2);
            this.labelLine.TabIndex = 1;
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(823, 3);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Text = "&Close";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // panelFill
            // 
            this.panelFill.Controls.Add(this.tableLayoutProgress);
            this.panelFill.Controls.Add(this.gridCustomers);
            this.panelFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFill.Location = new System.Drawing.Point(0, 24);
            this.panelFill.Name = "panelFill";
            this.panelFill.Size = new System.Drawing.Size(910, 512);
            this.panelFill.TabIndex = 1;
            // 
            // tableLayoutProgress
            // 
            this.tableLayoutProgress.ColumnCount = 3;
            this.tableLayoutProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutProgress.Controls.Add(this.pictureBoxProgress, 1, 1);
            this.tableLayoutProgress.Controls.Add(this.labelLoading, 2, 1);
            this.tableLayoutProgress.Controls.Add(this.labelCounter, 2, 0);
            this.tableLayoutProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutProgress.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutProgress.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutProgress.Name = "tableLayoutProgress";
            this.tableLayoutProgress.RowCount = 3;
            this.tableLayoutProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutProgress.Size = new System.Drawing.Size(910, 512);
            this.tableLayoutProgress.TabIndex = 4;
            this.tableLayoutProgress.VisibleChanged += new System.EventHandler(this.tableLayoutProgress_VisibleChanged);
            // 
            // pictureBoxProgress
            // 
            this.pictureBoxProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxProgress.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxProgress.Image")));
            this.pictureBoxProgress.Location = new System.Drawing.Point(351, 239);
            this.pictureBoxProgress.Name = "pictureBoxProgress";
            this.pictureBoxProgress.Size = new System.Drawing.Size(34, 34);
            this.pictureBoxProgress.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxProgress.TabIndex = 1;
            this.pictureBoxProgress.TabStop = false;
            // 
            // labelLoading
            // 
            appearance2.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance2.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelLoading.Appearance = appearance2;
            this.labelLoading.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelLoading.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelLoading.Location = new System.Drawing.Point(391, 239);
            this.labelLoading.Name = "labelLoading";
            this.labelLoading.Size = new System.Drawing.Size(190, 34);
            this.labelLoading.TabIndex = 2;
            this.labelLoading.Text = "Loading, please wait ...";
            // 
            // gridCustomers
            // 
            this.toolbarsManager.SetContextMenuUltra(this.gridCustomers, "popup");
            this.gridCustomers.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridCustomers.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridCustomers.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.gridCustomers.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridCustomers.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            valueListItem1.DataValue = "P";
            valueListItem1.DisplayText = "Personal";
            valueListItem2.DataValue = "B";
            valueListItem2.DisplayText = "Business";
            valueList1.Key = "AccountTypes";
            valueList1.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            valueListItem3.DataValue = 0;
            valueListItem3.DisplayText = "Activated";
            valueListItem4.DataValue = 1;
            valueListItem4.DisplayText = "Non-activated";
            valueListItem9.DataValue = 2;
            valueListItem9.DisplayText = "Prospect";
            valueList2.Key = "CustomerTypes";
            valueList2.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4,
            valueListItem9});
            valueListItem10.DataValue = false;
            valueListItem10.DisplayText = "Allowed";
            valueListItem11.DataValue = true;
            valueListItem11.DisplayText = "Not allowed";
            valueList3.Key = "Marketing";
            valueList3.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem10,
            valueListItem11});
            this.gridCustomers.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList1,
            valueList2,
            valueList3});
            this.gridCustomers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCustomers.Location = new System.Drawing.Point(0, 0);
            this.gridCustomers.Name = "gridCustomers";
            this.gridCustomers.Size = new System.Drawing.Size(910, 512);
            this.gridCustomers.TabIndex = 3;
            // 
            // toolbarsManager
            // 
            this.toolbarsManager.DesignerFlags = 1;
            this.toolbarsManager.DockWithinContainer = this;
            this.toolbarsManager.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolbar1.Text = "MainBar";
            controlContainerTool1.Control = this.labelCounter;
            controlContainerTool1.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnly;
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            controlContainerTool1});
            this.toolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            buttonTool3.SharedProps.Caption = "Export to Excel";
            buttonTool3.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F8;
            buttonTool3.SharedProps.ToolTipText = "Export the list to CSV format.";
            popupMenuTool1.SharedProps.Caption = "popup";
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4});
            controlContainerTool2.Control = this.labelCounter;
            controlContainerTool2.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnly;
            this.toolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            popupMenuTool1,
            controlContainerTool2});
            this.toolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbarsManager_ToolClick);
            // 
            // _FormBase_Toolbars_Dock_Area_Left
            // 
            this._FormBase_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormBase_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._FormBase_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FormBase_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormBase_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
            this._FormBase_Toolbars_Dock_Area_Left.Name = "_FormBase_Toolbars_Dock_Area_Left";
            this._FormBase_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 542);
            this._FormBase_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsManager;
            // 
            // _FormBase_Toolbars_Dock_Area_Right
            // 
            this._FormBase_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormBase_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._FormBase_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FormBase_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormBase_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(910, 24);
            this._FormBase_Toolbars_Dock_Area_Right.Name = "_FormBase_Toolbars_Dock_Area_Right";
            this._FormBase_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 542);
            this._FormBase_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsManager;
            // 
            // _FormBase_Toolbars_Dock_Area_Top
            // 
            this._FormBase_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormBase_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._FormBase_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FormBase_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormBase_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FormBase_Toolbars_Dock_Area_Top.Name = "_FormBase_Toolbars_Dock_Area_Top";
            this._FormBase_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(910, 24);
            this._FormBase_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsManager;
            // 
            // _FormBase_Toolbars_Dock_Area_Bottom
            // 
            this._FormBase_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormBase_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._FormBase_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FormBase_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormBase_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 566);
            this._FormBase_Toolbars_Dock_Area_Bottom.Name = "_FormBase_Toolbars_Dock_Area_Bottom";
            this._FormBase_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(910, 0);
            this._FormBase_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsManager;
            // 
            // CustomerListPreviewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(910, 540);
            this.Controls.Add(this.panelFill);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this._FormBase_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FormBase_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FormBase_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._FormBase_Toolbars_Dock_Area_Bottom);
            this.Name = "CustomerListPreviewForm";
            this.Text = "Customer List Preview";
            this.Load += new System.EventHandler(this.CustomerListPreviewForm_Load);
            this.panelBottom.ResumeLayout(false);
            this.panelFill.ResumeLayout(false);
            this.tableLayoutProgress.ResumeLayout(false);
            this.tableLayoutProgress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCustomers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Windows Form Designer generated code

        #region Fields

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Its "Excel" tool is looked up by key in the constructors, the VisibleChanged handler and
        /// ToolClick.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormBase_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormBase_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormBase_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormBase_Toolbars_Dock_Area_Bottom;
        /// <summary>
        /// Placed in the progress table and also hosted by the toolbar's Counter tools; its text is
        /// set only by the VisibleChanged handler.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel labelCounter;
        private Panel panelBottom;
        private Infragistics.Win.Misc.UltraButton buttonClose;
        private Panel panelFill;
        /// <summary>
        /// Its visibility marks the loading state: Load shows it, and HideProgress or a failure to
        /// queue hides it.
        /// </summary>
        private TableLayoutPanel tableLayoutProgress;
        private PictureBox pictureBoxProgress;
        private Infragistics.Win.Misc.UltraLabel labelLoading;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridCustomers;
        private Infragistics.Win.Misc.UltraLabel labelLine;

        #endregion Fields
    }
}
