using System;
using ValnoLia.Client.POSClosing.Close;
using ValnoLia.Contract.POSClosing;

namespace ValnoLia.Client.POSClosing
{
    /// <summary>
    /// The closing count of a register: the counted amounts per payment type against the system
    /// amounts, the deposits and the Z-report. Its behaviour lives in the services of
    /// ValnoLia.Client.POSClosing.Close, built on Load.
    /// </summary>
    internal class CloseRegisterScreen : RegisterReconcileScreenBase
    {
        private ServiceCollection _services;
        private CloseRegisterDocument _document;

        public CloseRegisterScreen()
        {
            if (!base.DesignMode)
            {
                throw new InvalidOperationException("Don't use default ctor!");
            }
        }

        public CloseRegisterScreen(CloseRegisterDocument document)
        {
            if (!base.DesignMode)
            {
                this._document = document;
            }
            this.Load += new EventHandler(this.CloseRegisterScreen_Load);
        }

        /// <summary>
        /// The closing document given to the constructor; null when the designer built the form.
        /// </summary>
        public CloseRegisterDocument Document
        {
            get { return this._document; }
        }

        private void CloseRegisterScreen_Load(object sender, EventArgs e)
        {
            this.InitializeServices();
            try
            {
                this._services["Initialize"].Invoke();
            }
            catch (Exception ex)
            {
                ValnoLia.Documents.UI.WorkspaceCore.HandleException(ex);
            }
        }

        /// <summary>
        /// Initialize runs last: it calls CheckDenominationStatus and BlindAmounts, so those are
        /// added before it is invoked.
        /// </summary>
        private void InitializeServices()
        {
            _services = new ServiceCollection(this);

            _services.Add("Initialize", new InitializerService());
            _services.Add("CheckDenominationStatus", new CheckDenominationService());
            _services.Add("BlindAmounts", new BlindAmountsService());
            _services.Add("Denomination", new DenominationService());
            _services.Add("GridMask", new GridMaskService());
            _services.Add("EmptyCell", new EmptyCellService());
            _services.Add("RedTotal", new RedTotalService());
            _services.Add("Tabber", new TabberService());
            _services.Add("ClosingTimer", new ClosingTimerService());
            _services.Add("PaymentReport", new PaymentReportService());
            _services.Add("ZReport", new ZReportService());
            _services.Add("OK", new OKService());
            _services.Add("Cancel", new CancelService());
        }
    }
}
