/*
 * Shows the stored customer lists in a read-only grid bound to the CRMFilters dataset, with a
 * toolbar and a right-click menu. The constructor first runs MEF composition, which sets
 * CRMExtension only when the extension assembly is present, and then builds the controls. Load
 * creates the grid helper and the ServiceCollection. Toolbar clicks, double-clicks and OnShowPage
 * all reach a service by its key, and _services stays null until Load has run. Showing or hiding
 * the loading overlay rewrites the record counter.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using System.Reflection;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;

using ValnoLia.CRM.Contract;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Controls;
using ValnoLia.Contract.Extensions.DocumentFramework.CRM;
using Infragistics.Shared;

namespace ValnoLia.Client.CRM.MainScreen
{
    internal partial class CustomerListsPage : WizardPageBase
    {
        private ServiceCollection _services;
        private GridHelper _gridHelper;

        /// <summary>
        /// Set only when the extension assembly is found, otherwise it stays null; the designer's
        /// Dispose disposes it and clears it.
        /// </summary>
        public CompositionContainer _container;

        /// <summary>
        /// Filled by Compose when the extension assembly exists; Load checks it for null before
        /// use.
        /// </summary>
        [Import]
        public ICRMExtension CRMExtension { get; set; }

        public override void OnShowPage()
        {
            //Set title and sub-title
            SetWizardTitle(ValnoLia.Client.CRM.Properties.Resources.MainWizardFilterTitle);
            SetWizardSubTitle(ValnoLia.Client.CRM.Properties.Resources.MainWizardFilterSubTitle);

            //Load records
            _services["Refresh"].Invoke();
        }

        [Browsable(false)]
        public UltraGrid Grid
        {
            get { return this.gridLists; }
        }

        /// <summary>
        /// Changing Visible raises tableLayoutProgress_VisibleChanged, so this call also clears or
        /// refills the counter label.
        /// </summary>
        public void ShowLoadProgress(bool show)
        {
            this.tableLayoutProgress.Visible = show;
        }
        
        public ServiceCollection Services
        {
            get { return _services; }
        }

        public CustomerListsPage()
        {
            Compose();
            InitializeComponent();
        }

        private void Compose()
        {
            // When the DLL is missing, no container is built and CRMExtension keeps its null
            // value.
            if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Client.Extensions.dll")))
            {
                var catalog = new AssemblyCatalog(Assembly.Load("Client.Extensions, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"));
                var batch = new CompositionBatch();
                // The page itself becomes a part, so composing the batch fills its [Import]
                // property from the catalog.
                AttributedModelServices.AddPart(batch, this);
                _container = new CompositionContainer(catalog);

                _container.Compose(batch);
            }
        }

        #region Events

        private void CustomerListsPage_Load(object sender, EventArgs e)
        {
            _gridHelper = new GridHelper(gridLists);

            //attach services object
            this._services = new ServiceCollection(this);
            _services.ServiceStatusChanged += new EventHandler(Services_ServiceStatusChanged);

            //add services
            this._services.Add("New", new NewFilterService(), "M0050A001A001");
            this._services.Add("Edit", new EditFilterService(), "M0050A001A002");
            this._services.Add("Delete", new DeleteFilterService(), "M0050A001A004");
            this._services.Add("Refresh", new RefreshFilterService());
            this._services.Add("View", new PreviewFilterService(), "M0050A001A003");
            this._services.Add("Excel", new ExcelFilterService());

            if (this.CRMExtension != null)
            {
                // The count check avoids an index error when the grid has no value lists; only the
                // first list is touched.
                if (0 < this.gridLists.DisplayLayout.ValueLists.Count)
                    this.gridLists.DisplayLayout.ValueLists[0].ValueListItems[2].DisplayText = this.CRMExtension.GetCustomerTypeCaption(ValnoLia.Contract.Extensions.DocumentFramework.CRM.CustomerType.Prospect);
            }
        }

        private void Services_ServiceStatusChanged(object sender, EventArgs e)
        {
            ServiceBase service = sender as ServiceBase;
            // Senders that are not a ServiceBase are ignored.
            if (service == null) return;

            ServiceHelper.ToolbarHandlerServiceStatusChanged(toolbarsManager, service);
        }

        private void toolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Popup menus and the counter container are skipped; for example, clicking the "Edit"
            // button invokes the "Edit" service.
            if(!(e.Tool is ButtonTool))return;

            //Initiaite service from service collection
            string serviceKey = ((ButtonTool)e.Tool).Key;
            ServiceHelper.ToolbarHelperInvokeService(_services, serviceKey);
        }

        private void gridLists_MouseDown(object sender, MouseEventArgs e)
        {
            //Select the row under cursor if right button clicked
            if (e.Button == MouseButtons.Right)
            {
                // Selecting on right-click makes the context menu act on the row that was clicked.
                _gridHelper.SelectRowUnderCursor(e.Location);
            }
        }

        private void gridLists_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            //Select the row under cursor if if the double-click was invoked on a row.
            ISelectableItem item = _gridHelper.GetItemUnderCursor(e.Location);
            // The exact type match skips headers and empty space, so a double-click there does
            // nothing.
            if (item != null && item.GetType().Equals(typeof(UltraGridRow)))
            {
                _gridHelper.SelectRowUnderCursor(e.Location);

                try
                {
                    // edit the selected record
                    _services["Edit"].Invoke();
                }
                catch (Exception ex)
                {
                    // Errors from the Edit service go to the shared workspace handler instead of
                    // leaving the mouse event.
                    ValnoLia.Documents.UI.WorkspaceCore.HandleException(ex);
                }
            }
        }

        private void tableLayoutProgress_VisibleChanged(object sender, EventArgs e)
        {
            // While loading, the counter is blank; once the overlay hides, it shows
            // gridLists.Rows.Count with the singular and plural localized names.
            string formattedCounterString = (this.tableLayoutProgress.Visible)
                ? string.Empty
                : RecordsCounterHelper.GetFormattedString(this.gridLists.Rows.Count, base.GetLocalizedString("CustomerList"), base.GetLocalizedString("CustomerLists"));

            this.labelCounter.Text = formattedCounterString;
        }

        #endregion
    }
}
