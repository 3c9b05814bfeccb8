using System.Collections.Specialized;

using MelreVex.Wireless.Business.Sales;
using ValnoLia.Modules.Contract.BillPayment;

namespace ValnoLia.Modules.Contract.Plugin
{
    /// <summary>
    /// Base of an external service's plugin, loaded from the server by the bill-payment wizard
    /// (FrmWizard.LoadPlugin) for services that process their lines on the client side. The
    /// wizard creates it with the service code, the service's settings, the wizard and the cash
    /// register, and the handlers through which it calls the service, logs and runs page scripts.
    /// </summary>
    public abstract class PluginBase
    {
        protected PluginBase(string serviceCode, StringDictionary properties, object wizard, object pos,
            CallExtServiceHandler execCommand, SaveLogHandler saveLog, TraceHandler trace, ExecScriptHandler execScript)
        {
            ServiceCode = serviceCode;
            Properties = properties;
            Wizard = wizard;
            Pos = pos;
            ExecCommand = execCommand;
            SaveLog = saveLog;
            Trace = trace;
            ExecScript = execScript;
        }

        /// <summary>The code of the service the plugin serves.</summary>
        public string ServiceCode { get; private set; }

        /// <summary>
        /// When true, an error the service reports is thrown to the caller instead of being
        /// returned as the call's result.
        /// </summary>
        public virtual bool RethrowSerivceException
        {
            get { return false; }
        }

        /// <summary>The service's settings.</summary>
        protected StringDictionary Properties { get; private set; }

        /// <summary>The wizard that loaded the plugin; null outside a wizard.</summary>
        protected object Wizard { get; private set; }

        /// <summary>The cash register; null when none was given.</summary>
        protected object Pos { get; private set; }

        protected CallExtServiceHandler ExecCommand { get; private set; }
        protected SaveLogHandler SaveLog { get; private set; }
        protected TraceHandler Trace { get; private set; }
        protected ExecScriptHandler ExecScript { get; private set; }

        /// <summary>
        /// Checks the lines of one bundle chosen for a return against the service's return
        /// policies. Without policies of its own a plugin accepts every return.
        /// </summary>
        /// <param name="returnedItems">All the lines chosen for the return.</param>
        /// <param name="bundleItems">The lines of the plugin's bundle.</param>
        public virtual ValidationResult ValidateReturnPolicies(WSSale.ReturnedProductsDataTable returnedItems, WSSale.ReturnedProductsRow[] bundleItems)
        {
            return new ValidationResult();
        }

        /// <summary>Processes the payment of one bundle's lines once the sale is saved.</summary>
        public abstract void ProcessPayment(SaleItem[] items, int transactionId, string payments);

        /// <summary>Voids the payment of one bundle's lines of the receipt.</summary>
        public abstract void VoidPayment(WSSale.SalesReceiptsItemsRow[] rows, int receiptId, string reason, object context);
    }
}
