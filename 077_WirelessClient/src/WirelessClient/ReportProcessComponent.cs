using System.Reflection;

namespace WirelessClient
{
    using System;
    using System.ComponentModel;
    using WirelessClient.Manage.Inventory;
    using WirelessClient.Manage.Sales;
    using WirelessClient.Manage.Sales.WirelessPrePaid;

    /// <summary>
    /// Opens report, register and marketing screens; some form types are resolved by name at run
    /// time.
    /// </summary>
    public class ReportProcessComponent
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReportProcessComponent"/> class.
        /// </summary>
        public ReportProcessComponent()
        {
        }

        /// <summary>
        /// Epinses the transaction history.
        /// </summary>
        public void EpinsTransactionHistory()
        {
            MelreVex.Wireless.Client.TaskManager.Instance.CreateForm(typeof(TransactionHistoryScreen));
        }

        /// <summary>
        /// Shows the sales log viewer.
        /// </summary>
        public void SalesLogViewer()
        {
            MelreVex.Wireless.Client.TaskManager.Instance.CreateForm(typeof(SalesLogViewer));
        }

        /// <summary>
        /// Customers the statements.
        /// </summary>
        public void CustomerStatements()
        {
            // The assembly and type are resolved by name at run time, so a renamed type makes
            // GetType return null, which is then passed to CreateForm.
            Type t = System.Reflection.Assembly.Load("ValnoLia.Documents.UI").GetType("ValnoLia.Documents.UI.Components.Document.Customers.CustomerStatementScreen");
            MelreVex.Wireless.Client.TaskManager.Instance.CreateForm(t);
        }

        /// <summary>
        /// Shows the Z report.
        /// </summary>
        public void ZReport()
        {
            // Same run-time lookup as the customer statements; only the type name differs.
            Type t = System.Reflection.Assembly.Load("ValnoLia.Documents.UI").GetType("ValnoLia.Documents.UI.Components.Document.PO.CashRegisterZReportScreen");
            MelreVex.Wireless.Client.TaskManager.Instance.CreateForm(t);
        }
        
        /// <summary>
        /// Shows the Z report.
        /// </summary>
        public void ZReportOld()
        {
            // The Z report type with the _OLD suffix opens in place of the current Z report
            // screen.
            Type t = System.Reflection.Assembly.Load("ValnoLia.Documents.UI").GetType("ValnoLia.Documents.UI.Components.Document.PO.CashRegisterZReportScreen_OLD");
            MelreVex.Wireless.Client.TaskManager.Instance.CreateForm(t);
        }

        /// <summary>
        /// Show the X Report
        /// </summary>
        public void XReport()
        {
            // Same run-time lookup, naming the X report screen.
            Type t = System.Reflection.Assembly.Load("ValnoLia.Documents.UI").GetType("ValnoLia.Documents.UI.Components.Document.PO.CashRegisterXReportScreen");
            MelreVex.Wireless.Client.TaskManager.Instance.CreateForm(t);
        }

        /// <summary>
        /// Products the inventory viewer.
        /// </summary>
        public void ProductInventoryViewer()
        {
            // Opens the same viewer as InventoryProcessComponent.ShowProductInventoryViewer, so
            // both menu paths reach one screen.
            MelreVex.Wireless.Client.TaskManager.Instance.CreateForm(typeof(ProductInventoryViewer));
        }

        /// <summary>
        /// Mails the merge wizard.
        /// </summary>
        public void MailMergeWizard()
        {
            MelreVex.Wireless.Client.TaskManager.Instance.CreateForm(typeof(MailMergeWizard));
        }

        /// <summary>
        /// Email list generator Screen
        /// </summary>
        public void EmailListGenerator()
        {
            MelreVex.Wireless.Client.TaskManager.Instance.CreateForm(typeof(EmailListGenerator));

        }

        /// <summary>
        /// Report Screen Test
        /// </summary>
        public void ReportTest()
        {
            MelreVex.Wireless.Client.TaskManager.Instance.CreateForm(typeof(ReportTest));



        }

        /// <summary>
        /// Email Component mailing screen
        /// </summary>
        public void EmailCompain()
        {
            MelreVex.Wireless.Client.TaskManager.Instance.CreateForm(typeof(EmailCompain));
        }
    }
}
