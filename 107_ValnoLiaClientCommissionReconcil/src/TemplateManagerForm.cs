/*
 * Shows a grid of templates in a dialog whose toolbar buttons, context menu and OK/Cancel actions
 * run through a ServiceCollection keyed by tool name. Services are registered when the form loads,
 * and the first Refresh runs after the form is shown. Toolbar clicks are routed to services, and
 * service status changes are passed back to the toolbar manager, both through ServiceHelper. Mode
 * decides whether the bottom panel with OK and Cancel is visible.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Contract.CommissionReconciliationManager;



namespace ValnoLia.Client.CommissionReconciliationManager
{
    internal partial class TemplateManagerForm : FormBase
    {
        #region Local Variables
        
        /// <summary>
        /// Null until the Load handler runs, so Services also returns null before then.
        /// </summary>
        private ServiceCollection _services;
        private GridHelper _gridHelper;
        private TemplateShort _selectedtemplate;
        /// <summary>
        /// Chooser matches the designer default, where panelBottom is visible.
        /// </summary>
        private ManagerMode _mode = ManagerMode.Chooser;

        #endregion

        #region Start Up and Shut Down
        
        public enum ManagerMode
        {
            Manager,
            Chooser
        }

        public TemplateManagerForm()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because gridTemplates does not exist before it.
            _gridHelper = new GridHelper(this.gridTemplates);
        }

        private void TemplateManagerForm_Load(object sender, EventArgs e)
        {
            _services = new ServiceCollection(this);
            _services.ServiceStatusChanged += new EventHandler(Services_ServiceStatusChanged);
            
            // Keys match the toolbar and popup tool keys, which lets a tool click find its
            // service.
            _services.Add("Refresh", new TemplateManager.RefreshService());
            _services.Add("New", new TemplateManager.NewTemplateService(), "M014A005S001F001");
            _services.Add("Edit", new TemplateManager.EditTemplateService(), "M014A005S001F002");
            _services.Add("Delete", new TemplateManager.DeleteTemplateService(), "M014A006S001F006");
            
            _services.Add("OK", new TemplateManager.OKService());
            _services.Add("Cancel", new TemplateManager.CancelService());
        }

        private void TemplateManagerForm_Shown(object sender, EventArgs e)
        {
            // Lets the form finish painting, then blocks the UI thread for up to 50 ms before the
            // first Refresh, so loading starts with the form already drawn.
            System.Windows.Forms.Application.DoEvents();
            Thread.CurrentThread.Join(50);
            _services["Refresh"].Invoke();
            System.Windows.Forms.Application.DoEvents();
        }

        #endregion

        #region Event Handlers
        
        private void toolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Only button tools are dispatched; any other tool type, such as the popup menu, is
            // ignored.
            if (!(e.Tool is ButtonTool)) return;
            string key = e.Tool.Key;
            ServiceHelper.ToolbarHelperInvokeService(_services, key); 
        }
        
        private void Services_ServiceStatusChanged(object sender, EventArgs e)
        {
            // A sender that is not a ServiceBase is ignored.
            ServiceBase service = sender as ServiceBase;
            if (service == null) return;
            ServiceHelper.ToolbarHandlerServiceStatusChanged(this.toolbarsManager, service); 
        }
        #endregion

        #region Methods
        
        /// <summary>
        /// Shows or hides the centered loading indicator that lies over the grid.
        /// </summary>
        public void ShowLoadProgress(bool show)
        {
            this.tableLayoutProgress.Visible = show;
        }
        #endregion

        #region Properties

        public ServiceCollection Services
        {
            get { return _services;}
        }

        public ManagerMode Mode
        {
            get { return _mode;}
            set 
            {
                // A value outside these two cases leaves the panel as it is but is still stored.
                switch (value)
                {
                    case ManagerMode.Chooser:
                        this.panelBottom.Visible = true;
                        break;
                    case ManagerMode.Manager:
                        this.panelBottom.Visible = false;
                        break;
                }
                this._mode = value;
                
            }
        }

        public TemplateShort SelectedTemplate
        {
            get { return _selectedtemplate; }
            set { _selectedtemplate = value; }
        }

        private void gridTemplates_MouseDown(object sender, MouseEventArgs e)
        {
            // Selects the row under the pointer on right-click, so that row is selected when the
            // Popup context menu opens.
            if (e.Button == MouseButtons.Right)
            {
                _gridHelper.SelectRowUnderCursor(e.Location);
            }
        }

        #endregion
    }
}
