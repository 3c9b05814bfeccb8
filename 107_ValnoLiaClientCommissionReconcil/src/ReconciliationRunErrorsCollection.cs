using System.Windows.Forms;

namespace ValnoLia.Client.CommissionReconciliationManager
{
	/// <summary>
	/// Errors met while the carrier and unclaimed files of a run are read; ExcelHelper adds them
	/// as it reads, so the collection has no rules of its own.
	/// </summary>
	internal class ReconciliationRunErrorsCollection : ErrorsCollectionBase
	{
		public ReconciliationRunErrorsCollection(Control host) : base(host) { }

		/// <summary>
		/// Empty override: the errors come from loading the files.
		/// </summary>
		public override void BuildCollection(Control host)
		{
		}
	}
}
