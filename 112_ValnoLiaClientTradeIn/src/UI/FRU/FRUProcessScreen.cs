/*
 * Dialog form that builds an FRUProcessDocument when constructed and wires up its behaviour on
 * Load. On Load it creates a ServiceCollection bound to this form, registers seven services under
 * string keys, then invokes the one keyed "Initialize". Lookups depend on these exact keys.
 */
using System;
using System.Windows.Forms;

using ValnoLia.Contract.TradeIn;
using ValnoLia.Documents.UI.Forms;

namespace ValnoLia.Client.TradeIn.UI.FRU
{
    internal partial class FRUProcessScreen : ValnoLia.Documents.UI.Core.FormBase
    {
        private ServiceCollection _services;

        public FRUProcessDocument Document
        {
            get
            {
                return _document;
            }
        }
        private FRUProcessDocument _document;

        #region Constructors

        public FRUProcessScreen()
        {
            this.InitializeComponent();
            // Created here rather than on Load, so Document is non-null as soon as the form is
            // constructed.
            _document = new FRUProcessDocument();
        }

        #endregion

        #region Private Methods

        private void InitializeServices()
        {
            // Stays null until the Load event fires.
            _services = new ServiceCollection( this );

            _services.Add( "Initialize", new InitializerService() );
            _services.Add( "Validator", new ValidationService() );
            _services.Add( "SelectReturn", new SelectReturnedProductService() );
            _services.Add( "SelectNew", new SelectNewProductService() );
            _services.Add( "Confirmation", new ConfirmationService() );
            // The key is "Select", not "OK", so lookups of this service must use "Select".
            _services.Add( "Select", new OKService() );
            _services.Add( "Cancel", new CancelService() );

            // Invoked only after all seven services are registered.
            _services["Initialize"].Invoke();
        }
        #endregion

        #region Event Handlers

        private void FRUProcessScreen_Load(object sender, EventArgs e)
        {
            this.InitializeServices();
        }

        #endregion
    }
}
