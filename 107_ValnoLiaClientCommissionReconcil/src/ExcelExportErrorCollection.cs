/*
 * Error collection tied to a host control whose BuildCollection override does nothing when called.
 */
using System.Windows.Forms;

namespace ValnoLia.Client.CommissionReconciliationManager
{
	internal class ExcelExportErrorCollection : ErrorsCollectionBase
	{
		public ExcelExportErrorCollection(Control host) : base(host) { }

		public override void BuildCollection(Control host)
		{
		}
	}
}
