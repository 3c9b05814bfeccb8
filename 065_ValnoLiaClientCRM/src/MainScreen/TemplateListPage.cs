/*
 * Lists templates in a grid bound to the CRMFilters dataset and routes every command through a
 * keyed ServiceCollection. The constructor composes an optional plug-in that can supply
 * CRMExtension. The Load handler builds the New, Edit, Delete and Refresh services. Toolbar clicks
 * and grid double clicks invoke those services by key, and service status changes flow back to the
 * toolbar through ServiceHelper. Showing or hiding the progress overlay switches the record
 * counter between empty and a row count.
 */
using ValnoLia.CRM.Contract;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace ValnoLia.Client.CRM.MainScreen
{

    //===============================================================================

    internal partial class TemplateListPage : WizardPageBase
    {

        /// <summary>
        /// Stays null until TemplateListPage_Load runs, so members that read it depend on Load
        /// having happened first.
        /// </summary>
        private ServiceCollection _services = null;

        private GridHelper _gridHelper;

        [Import]
        public ValnoLia.Contract.Extensions.DocumentFramework.CRM.ICRMExtension CRMExtension { get; set; }

        /// <summary>
        /// Null when the plug-in is absent; otherwise the designer Dispose releases it and sets it
        /// to null.
        /// </summary>
        public CompositionContainer _container;

        //---------------------------------------------------------------------------

        public TemplateListPage()
        {
            // Composition runs before the controls exist, so CRMExtension is already set, or left
            // null, by the time Load reads it.
            Compose();
            InitializeComponent();
        }

        //---------------------------------------------------------------------------

        private void Compose()
        {
            // The plug-in is optional: with no Client.Extensions.dll in the application folder
            // nothing is composed, _container stays null and CRMExtension stays null.
            if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Client.Extensions.dll")))
            {
                AssemblyCatalog catalog = new AssemblyCatalog(Assembly.Load("Client.Extensions, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"));
                CompositionBatch batch = new CompositionBatch();

                // Registering the page itself as a part lets the container fill its [Import]
                // CRMExtension property.
                batch.AddPart(this);

                _container = new CompositionContainer(catalog);

                // Composes the parts in the batch.
                _container.Compose(batch);
            }
        }

        //---------------------------------------------------------------------------

        public override void OnShowPage()
        {
            SetWizardTitle(Properties.Resources.MainWizardTemplatesTitle);
            SetWizardSubTitle(Properties.Resources.MainWizardTemplatesSubTitle);
            // Reads _services, which TemplateListPage_Load creates, so this needs Load to have run
            // before the page is shown.
            this._services["Refresh"].Invoke();
            this.gridTemplates.Focus();
        }

        //---------------------------------------------------------------------------

        [Browsable(false)]
        public UltraGrid Grid
        {
            get
            {
                return this.gridTemplates;
            }
        }

        //---------------------------------------------------------------------------

        public void ShowLoadProgress(bool show)
        {
            // Changing Visible raises tableLayoutProgress_VisibleChanged, which refreshes the
            // counter text.
            this.tableLayoutProgress.Visible = show;
        }

        //---------------------------------------------------------------------------

        public ServiceCollection Services
        {
            get
            {
                return this._services;
            }
        }

        //---------------------------------------------------------------------------

        private void TemplateListPage_Load(object sender, EventArgs e)
        {
            this._gridHelper = new GridHelper(this.gridTemplates);

            this._services = new ServiceCollection(this);

            this._services.ServiceStatusChanged += new EventHandler(Services_ServiceStatusChanged);

            // Service keys equal the toolbar tool keys, so ToolClick can pass e.Tool.Key straight
            // through; the View tool gets no service here.
            this._services.Add("New", new NewTemplateService(), "M0050A002A001");
            this._services.Add("Edit", new EditTemplateService(), "M0050A002A002");
            this._services.Add("Delete", new DeleteTemplateService(), "M0050A002A004");
            this._services.Add("Refresh", new RefreshTemplateService());
            if (CRMExtension != null)
            {
                if (this.gridTemplates.DisplayLayout.ValueLists.Count > 0)
                {
                    // Replaces the display text of the item at index 2 of the first value list
                    // (CustomerTypes) with the extension's Prospect caption; only the list count
                    // is checked, not the item count.
                    this.gridTemplates.DisplayLayout.ValueLists[0].ValueListItems[2].DisplayText = CRMExtension.GetCustomerTypeCaption(ValnoLia.Contract.Extensions.DocumentFramework.CRM.CustomerType.Prospect);
                }
            }
        }

        //---------------------------------------------------------------------------

        private void Services_ServiceStatusChanged(object sender, EventArgs e)
        {
            ServiceBase service = sender as ServiceBase;

            if (service == null)
            {
                return;
            }

            // Senders that are not ServiceBase are dropped above; the helper updates the toolbar
            // tools for this service.
            ServiceHelper.ToolbarHandlerServiceStatusChanged(this.toolbarsManager, service);
        }

        //---------------------------------------------------------------------------

        private void toolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            // PopupMenu and the Counter container are not ButtonTools, so clicks on them invoke
            // nothing.
            if (!(e.Tool is ButtonTool))
            {
                return;
            }

            string clickedItemKey = e.Tool.Key;

            ServiceHelper.ToolbarHelperInvokeService(this._services, clickedItemKey);
        }

        //---------------------------------------------------------------------------

        private void gridTemplates_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // Selecting on right-button down ensures the PopupMenu context menu's commands act
                // on the row under the cursor.
                this._gridHelper.SelectRowUnderCursor(e.Location);
            }
        }

        //---------------------------------------------------------------------------

        private void gridTemplates_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Infragistics.Shared.ISelectableItem objItem = this._gridHelper.GetItemUnderCursor(e.Location);

            if (objItem != null)
            {
                // Exact type comparison, so only items whose runtime type is UltraGridRow itself
                // open the editor.
                if (objItem.GetType().Equals(typeof(UltraGridRow)))
                {
                    this._gridHelper.SelectRowUnderCursor(e.Location);

                    try
                    {
                        // Edit failures go to WorkspaceCore.HandleException instead of leaving the
                        // mouse event handler.
                        this.Services["Edit"].Invoke();
                    }
                    catch (Exception ex)
                    {
                        WorkspaceCore.HandleException(ex);
                    }
                }
            }
        }

        //---------------------------------------------------------------------------

        private void tableLayoutProgress_VisibleChanged(object sender, EventArgs e)
        {
            // An empty string while loading; once hidden, the counter shows the grid's top-level
            // row count with localized singular and plural nouns.
            string formattedCounterString = this.tableLayoutProgress.Visible == true ? string.Empty : RecordsCounterHelper.GetFormattedString(this.gridTemplates.Rows.Count, this.GetLocalizedString("Template"), this.GetLocalizedString("Templates"));
            this.labelCounter.Text = formattedCounterString;
        }
    }
}
