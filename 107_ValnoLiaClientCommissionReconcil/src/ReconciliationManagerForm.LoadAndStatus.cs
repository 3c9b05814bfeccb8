using System;
// ReSharper disable RedundantCast

namespace ValnoLia.Client.CommissionReconciliationManager
{
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinTabControl;

    using MelreVex.Wireless.UIP.Locations;
    using ValnoLia.Documents.UI.Core;





    internal partial class ReconciliationManagerForm : FormBase
    {
        #region fields

        private ServiceCollection _services;

        private ReconciliationRequestDictionary _dictionaries;
        #endregion

        public ReconciliationManagerForm()
        {
            InitializeComponent();
            IgnoreControlStyling(multiLocations, true);
        }

        private void ReconciliationManagerForm_Load(object sender, EventArgs e)
        {
            InitializeServices();
            _services["Initialize"].Invoke();

        }

        /// <summary>
        /// Event Raised Override On Load Method
        /// Sets the localized captions of the editor buttons and the location selector.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (DesignMode)
            {
                return;
            }

            ((textXlsFilePath.ButtonsRight["btBrowse"] as EditorButton)).Text = GetLocalizedString("btBrowse_Browse");
            ((textUnclaimedFile.ButtonsRight["btBrowse"] as EditorButton)).Text = GetLocalizedString("btBrowse_Browse");
            ((textTemplateName.ButtonsRight["btChoose"] as EditorButton)).Text = GetLocalizedString("btBrowse_Choose");
            multiLocations.Caption = GetLocalizedString("Location");

        }

        #region init service
        private void InitializeServices()
        {
            _services = new ServiceCollection(this);

            _services.Add("Initialize", new ReconciliationManager.InitService());           
            _services.Add("XlsFile", new ReconciliationManager.SelectXlsFileService());
            _services.Add("Template", new ReconciliationManager.SelectTemplateService());
            _services.Add("UnclaimedFile", new ReconciliationManager.SelectUnclaimedFileService());
            _services.Add("DealerCodes", new ReconciliationManager.UpdateDealerCodesService());
            _services.Add("Start", new ReconciliationManager.RunReconcileService());
            _services.Add("StatusManager", new ReconciliationManager.StatusManagerService());
            _services.Add("ViewReconcile", new ReconciliationManager.ViewReconciliationService());
            _services.Add("CancelReconcile", new ReconciliationManager.CancelReconciliationService());
            _services.Add("LoadLogService", new ReconciliationManager.LoadLogService());
        }




        #endregion

        #region Properties

        private Contract.CommissionReconciliationManager.ReconciliationRequest _request = new Contract.CommissionReconciliationManager.ReconciliationRequest();
        public Contract.CommissionReconciliationManager.ReconciliationRequest Request
        {
            get { return _request; }
            set { _request = value; }
        }

        public ReconciliationRequestDictionary Dictionaries
        {
            get { return _dictionaries; }
            set { _dictionaries = value; }
        }
        #endregion

        #region public methods

        public void SetNewStatus()
        {
            DisableFilterControls(false);
            tabControlMode.SelectedTab = tabControlMode.Tabs["New"];
        }

        public void SetLoadingStatus()
        {
            DisableFilterControls(true);
            tabControlMode.SelectedTab = tabControlMode.Tabs["Loading"];
        }

        public void SetProcessingStatus()
        {
            DisableFilterControls(true);
            tabControlMode.SelectedTab = tabControlMode.Tabs["Running"];
        }
        public void SetReadyStatus()
        {
            DisableFilterControls(true);
            tabControlMode.SelectedTab = tabControlMode.Tabs["Ready"];
        }

        public void SetProcessingStatusText(string text)
        {
            this.labelStatus.Text = text;
        }

        public void DisableFilterControls(bool isdisable)
        {
            textXlsFilePath.Enabled = !isdisable;
            textUnclaimedFile.Enabled = !isdisable;
            textTemplateName.Enabled = !isdisable;
            dateTimeFrom.Enabled = !isdisable;
            dateTimeTo.Enabled = !isdisable;
            multiLocations.Enabled = !isdisable;
            multiCommissions.Enabled = !isdisable;
            multiDealerCodes.Enabled = !isdisable;
            multiCommissions.Enabled = !isdisable;
            comboPaymentStatuses.Enabled = !isdisable;
            multiPaymentStates.Enabled = !isdisable;           
        }
        #endregion
    }
}
