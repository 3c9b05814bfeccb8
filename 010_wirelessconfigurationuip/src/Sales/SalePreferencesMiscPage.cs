/*
 * Binds the sale receipt checkboxes and text editors to "Sales.*" configuration keys, and shows
 * the plan checkbox only when an optional activation extension allows it. The constructor runs MEF
 * composition, which sets Extension only if the extensions assembly sits in the application
 * folder. Init then adds the bindings, adjusts the layout and refreshes the context.
 */
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Client.UIP;
using ValnoLia.Contract.Extensions.Wireless.UIP.Activation;
using cfg.uip.common;

using wireless.exchange.Configuration;

namespace wireless.configuration.uip.Sales
{
    public partial class SalePreferencesMiscPage : ConfigurationPropertyPage
    {
        /// <summary>
        /// Stays null when Compose finds no extensions assembly, which is why Init checks it before
        /// use.
        /// </summary>
        [Import]
        private IActivationModuleExtension Extension { get; set; }

        /// <summary>
        /// Kept as a field so the container outlives Compose; it stays null when the assembly is
        /// absent.
        /// </summary>
        private CompositionContainer _container;
        public SalePreferencesMiscPage()
        {
            Compose();
            InitializeComponent();
        }

        public override void Init(ConfigurationEnvironment environment)
        {
            base.Init(environment);
            try
            {
                ConfigurationContext.AddBinding(cbShowPlan, "Checked", "Sales.PlanAndMonthlyFee");
                ConfigurationContext.AddBinding(cbShowPlanOptionMRC, "Checked", "Sales.PlanOptionWithMonthlyFee");
                ConfigurationContext.AddBinding(chPrintReceipt, "Checked", "Sales.PrintReceipt");
                ConfigurationContext.AddBinding(chEmailReceipt, "Checked", "Sales.EmailReceipt");
                ConfigurationContext.AddBinding(chMandatoryPrintReceipt, "Checked", "Sales.MandatoryPrintReceipt");
                ConfigurationContext.AddBinding(chPrintCashPickupReceipt, "Checked", "Sales.PrintCashPickupReceipt");
                ConfigurationContext.AddBinding(edEmailSubject, "Text", "Sales.EmailSubject");
                ConfigurationContext.AddBinding(edEmailBody, "Text", "Sales.EmailBody");
                ConfigurationContext.AddBinding(checkBoxShowCashier, "Checked", "Sales.ShowCashier");
                ConfigurationContext.AddBinding(edCardHoldersAgreement, "Text", "Sales.CardHoldersAgreement");
                ConfigurationContext.AddBinding(edChargebackAgreement, "Text", "Sales.SecondaryAgreement");

                if (Extension != null)
                {
                    cbShowPlan.Visible = Extension.IsActivationEnabled;

                    if (!Extension.IsActivationEnabled)
                    {
                        // With the plan checkbox hidden, the cashier checkbox moves to its spot at
                        // (10, 20) so no gap shows at the top of the group; the monthly fee option
                        // checkbox stays at (10, 46).
                        checkBoxShowCashier.Location = cbShowPlan.Location;
                    }
                }
            }
            catch (Exception ex)
            {
                // The bindings after the failing one are never added, so the page is disabled
                // rather than showing controls whose edits would not be saved.
                System.Diagnostics.Trace.TraceError(ex.ToString());
                this.Enabled = false;
            }

            // Runs after the try block, including after a failure, so that every binding that was
            // added loads its current value.
            ConfigurationContext.Refresh();
        }

        private void Compose()
        {
            // The path is resolved against the application folder, where the assembly loader
            // probes, not the current working directory.
            if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Client.Extensions.dll")))
            {
                // The catalog reads the extensions assembly, and the batch adds this page as a
                // part so that the container fills the [Import] property; that import expects
                // exactly one matching export.
                var assemblyCatalog = new AssemblyCatalog(Assembly.Load("Client.Extensions, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"));
                var batch = new CompositionBatch();
                batch.AddPart(this);
                _container = new CompositionContainer(assemblyCatalog);
                _container.Compose(batch);
            }
        }
    }
}
