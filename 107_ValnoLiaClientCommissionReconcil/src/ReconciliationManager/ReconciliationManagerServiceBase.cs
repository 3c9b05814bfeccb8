/*
 * Gives the reconciliation-manager services typed access to their owning form. Manager casts
 * OwnerControl with as, so it yields null when the owner is not a ReconciliationManagerForm.
 */
using System.Windows.Forms;
using ValnoLia.Common;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Contract.CommissionReconciliationManager;
using Infragistics.Win.UltraWinDataSource;
using ValnoLia.Documents.UI.Dictionaries;
using ValnoLia.Client.CommissionReconciliationManager.Properties;
using Excel = Microsoft.Office.Interop.Excel;
using Infragistics.Win;
using Infragistics.Shared;

namespace ValnoLia.Client.CommissionReconciliationManager.ReconciliationManager
{
	internal class ReconciliationManagerServiceBase : ServiceBase
	{
		public ReconciliationManagerForm Manager
		{
			get { return OwnerControl as ReconciliationManagerForm; }
		}
	}
}
