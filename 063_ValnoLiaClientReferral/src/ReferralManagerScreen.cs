using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Contract.Referral;

namespace ValnoLia.Client.Referral {
    /// <summary>
    /// Customer referral list screen.
    /// </summary>
    internal partial class ReferralManagerScreen : FormBase {

        #region fields

        /// <summary>
        /// SErvice collection.
        /// </summary>
        private ServiceCollection _services;
        private ReferralListDocument _document;

        #endregion

        #region events handling

        /// <summary>
        /// Handles form loading.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReferralManagerScreen_Load(object sender, EventArgs e) {
            // Services are created here so they exist before Shown invokes "Initialize"; Load
            // always runs before Shown.
            InitializeServices();
        }

        /// <summary>
        /// Handles form shown.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReferralManagerScreen_Shown(object sender, EventArgs e) {
            try {
                // Loading server objects can take some time, have to cycle messages ...
                Application.DoEvents();

                // Runs after DoEvents so the form, including the loading panel, is painted before
                // the initializer starts its work.
                _services["Initialize"].Invoke();
            }
            catch (Exception ex) {
                ValnoLia.Documents.UI.WorkspaceCore.HandleException(ex);
            }
        }

        /// <summary>
        /// Forces processing TAB key.
        /// </summary>
        public void ProcessTabKey() {
            // Public so callers outside the form can move focus to the next control; the base
            // overload is protected.
            ProcessTabKey(true);
        }


        #endregion

        #region private stuff

        /// <summary>
        /// Initializes service container.
        /// </summary>
        private void InitializeServices() {
            _services = new ServiceCollection(this);

            // Attach tool handling
            _services.ServiceStatusChanged += Services_ServiceStatusChanged;

            // Add services
            _services.Add("Initialize", new InitializerService());
            _services.Add("SetupSource", new SetupSourceService());
            _services.Add("Tabber", new TabberService());
            _services.Add("ContextMenu", new ContextMenuService());

            // Service keys must match toolbar tool keys: a click on the "Delete" tool is
            // dispatched to the service registered as "Delete".
            _services.Add("Delete", new DeleteService());
            _services.Add("Edit", new EditService());
            _services.Add("Save", new SaveService());
            _services.Add("SaveClose", new SaveCloseService());
            _services.Add("Close", new CloseService());
        }

        /// <summary>
        /// Handles tool clicks.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolbarsManager_ToolClick(object sender, ToolClickEventArgs e) {
            // Only Buttontools have to be invoked.
            if (!(e.Tool is ButtonTool)) {
                // Popup menu tools such as "PopupMenu" only open a menu and have no matching
                // service.
                return;
            }

            // Get tool key and pass it to service.
            string key = e.Tool.Key;
            ServiceHelper.ToolbarHelperInvokeService(_services, key);
        }

        /// <summary>
        /// Handles sevice status changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Services_ServiceStatusChanged(object sender, EventArgs e) {
            // Get sender service.
            ServiceBase s = sender as ServiceBase;
            if (s == null) {
                // Status changes from senders that are not a ServiceBase are ignored.
                return;
            }

            ServiceHelper.ToolbarHandlerServiceStatusChanged(toolbarsManager, s);
        }

        #endregion

        #region Properties

        public ReferralListDocument Document {
            get { return _document; }
        }
        #endregion

        /// <summary>
        /// Until this is called, Document returns null, so it must run before any service reads it.
        /// </summary>
        internal void SetDocument(ReferralListDocument document) {
            if (document == null) {
                throw new ArgumentNullException("document", "Docuemnt should be valid non-null reference.");
            }

            _document = document;
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        public ReferralManagerScreen() {
            InitializeComponent();
        }

    }
}
