/*
 * Adapts an activation ESN change screen for the BoostApp exchange flow by wrapping it as a
 * decorator. After the wrapped screen loads, the ESN text box is made read-only and the ESN picker
 * is disabled. Pressing Change looks up the carrier's service provider, builds an exchange-step
 * URL from its properties, adds the activation's serial number to the query and opens the
 * BILLPAYMENT_BOOSTAPI wizard on the parent cash register.
 */
using System;
using System.Collections.Generic;
using ValnoLia.Client.BillPayment.Services;
using ValnoLia.Client.Modules.BillPayment;
using ValnoLia.Common;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Products;
using MelreVex.Wireless.Documents.Sales;

namespace WirelessClient.Manage.Accounts.Exchange
{
    public sealed class BoostAppExchangeScreen : BaseActivationEsnChangeScreenDecorator
    {
        public static readonly string BILLPAYMENT_BOOSTAPI = "BILLPAYMENT_BOOSTAPI";
        public static readonly string BoostApp = "BoostApp";

        private readonly IActivation _activation;
        private readonly IWizardUrlBuilder _wizardUrlBuilder;

        public BoostAppExchangeScreen(ActivationESNChangeScreen activationEsnChangeScreen,
            IActivation activation, IWizardUrlBuilder wizardUrlBuilder)
            : base(activationEsnChangeScreen)
        {
            this._activation = activation;
            this._wizardUrlBuilder = wizardUrlBuilder;
        }

        protected override void ActivationEsnChangeScreen_Load(object sender, EventArgs e)
        {
            // The base load runs before the controls are locked, so the locking overrides whatever
            // state the base load gives them.
            base.ActivationEsnChangeScreen_Load(sender, e);
            this.DisableAppExchangeControls();
        }

        protected override void BtnChange_Click(object sender, EventArgs e)
        {
            // The base click handler is not called; the click only opens the wizard.
            var boostAppUrl = this.BuildBoostAppExchangeUrl(this._activation);
            FrmWizard.ExecuteWizard<ICashRegister>(this.ActivationEsnChangeScreen.ParentCashRegister,
                BILLPAYMENT_BOOSTAPI, Config.CRRN, boostAppUrl, null);
        }

        private void DisableAppExchangeControls()
        {
            this.ActivationEsnChangeScreen.TxtEsn.ReadOnly = true;
            this.ActivationEsnChangeScreen.BtnEsnPicker.Enabled = false;
        }

        private string BuildBoostAppExchangeUrl(IActivation activation)
        {
            var carrierModel = GetCarrierServiceProvider(activation);

            var serialNumber = this._activation.SerialNumber;

            // When there is no carrier reference number, carrierModel is null and null properties
            // are passed to the step builder.
            var uriBuilder = new UriBuilder(this._wizardUrlBuilder.BuildAppPosPlatformExchangeStep(BoostApp, carrierModel?.properties));
            // Adds serial_number to the query, or replaces an existing value, taking the number
            // from the stored activation.
            return uriBuilder.AddOrUpdateQueryStringParams(new Dictionary<string, object>()
            {
                { "serial_number", serialNumber }
            }).ToString();
        }

        private ServiceProvider GetCarrierServiceProvider(IActivation activation)
        {
            var carrier = activation.Carrier;

            // A null carrier, or a blank or whitespace reference number, returns null without
            // looking up a service provider.
            if (string.IsNullOrWhiteSpace(carrier?.ReferenceNumber))
            {
                return null;
            }
            return FrmWizard.GetServiceProvider(carrier.ReferenceNumber, Config.CRRN);
        }
    }
}
