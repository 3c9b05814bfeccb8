using System;
using ValnoLia.Client.POSClosing.Close;
using ValnoLia.Contract.POSClosing;

namespace ValnoLia.Client.POSClosing
{
    /// <summary>
    /// Edits the counted amounts of a closed batch. Its behaviour lives in the edit services of
    /// ValnoLia.Client.POSClosing.Close, built on Load.
    /// </summary>
    internal class EditRegisterScreen : RegisterReconcileScreenBase
    {
        private ServiceCollection _services;
        private EditRegisterDocument _document;

        public EditRegisterScreen()
        {
            if (!base.DesignMode)
            {
                throw new InvalidOperationException("Don't use default ctor!");
            }
        }

        public EditRegisterScreen(EditRegisterDocument document)
        {
            if (!base.DesignMode)
            {
                this._document = document;
            }
            this.Load += new EventHandler(this.EditRegisterScreen_Load);
        }

        /// <summary>
        /// The closed batch given to the constructor; null when the designer built the form.
        /// </summary>
        public EditRegisterDocument Document
        {
            get { return this._document; }
        }

        private void EditRegisterScreen_Load(object sender, EventArgs e)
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

        private void InitializeServices()
        {
            _services = new ServiceCollection(this);

            _services.Add("Initialize", new InitializerEditService());
            _services.Add("CheckDenominationStatus", new CheckDenominationEditService());
            _services.Add("BlindAmounts", new BlindAmountsEditService());
            _services.Add("Denomination", new DenominationEditService());
            _services.Add("GridMask", new GridMaskEditService());
            _services.Add("EmptyCell", new EmptyCellEditService());
            _services.Add("RedTotal", new RedTotalEditService());
            _services.Add("Tabber", new TabberEditService());
            _services.Add("OK", new OKEditService());
            _services.Add("Cancel", new CancelEditService());
        }
    }
}
