/*
 * Hands a sale's external-service transactions to the static methods of the bill-payment
 * FrmWizard, passing along the cash register, slip and transaction id captured at construction.
 * Only ProcessExternalTransaction and VoidWSTransaction read those fields; the other methods work
 * from their arguments alone.
 */
using System.Data;
using System.Windows.Forms;
using ValnoLia.Modules.Contract.Plugin;
using MelreVex.Wireless.Documents.Sales;

namespace WirelessClient.Manage.Sales.ExtServices
{
	public class ExtServiceManager : IExternalServiceReturnManager
	{
		private ApplicationClient applicationClient;
		private ICashRegister documentCashRegister;
		private RegisterSaleSlip oSlip;
		private int transactionId;

		/// <summary>
		/// Leaves every field null or zero, so the two field-based methods would pass null and zero
		/// on to the wizard.
		/// </summary>
		public ExtServiceManager()
		{ }

		public ExtServiceManager(ApplicationClient applicationClient, ICashRegister documentCashRegister, RegisterSaleSlip oSlip, int transactionId)
		{
			this.applicationClient = applicationClient;
			this.documentCashRegister = documentCashRegister;
			this.oSlip = oSlip;
			this.transactionId = transactionId;
		}

		public void ProcessExternalTransaction()
		{
			ValnoLia.Client.Modules.BillPayment.FrmWizard.ProcessExternalTransaction(this.documentCashRegister, this.transactionId, this.oSlip);
		}

		public bool VoidWSTransaction()
		{
			return ValnoLia.Client.Modules.BillPayment.FrmWizard.VoidWSTransaction(this.transactionId, this.oSlip);
		}

		/// <summary>
		/// Static, so it can be called from a receipt id before any instance exists.
		/// </summary>
		public static bool TransactionRequiresClientSideProcessing(int receiptId)
		{
			return ValnoLia.Client.Modules.BillPayment.FrmWizard.TransactionRequiresClientSideProcessing(receiptId);
		}

		public static void VoidExternalTransactionOnClientSide(int receiptId)
		{
			ValnoLia.Client.Modules.BillPayment.FrmWizard.VoidExternalTransactionOnClientSide(receiptId);
		}

		/// <summary>
		/// Reads no stored fields, so the result depends only on the items table.
		/// </summary>
		public ValidationResult ValidateExternalServiceReturnPolicies(DataTable items)
		{
			return ValnoLia.Client.Modules.BillPayment.FrmWizard.ValidateExternalServiceReturnPolicies(items);
		}
	}
}
