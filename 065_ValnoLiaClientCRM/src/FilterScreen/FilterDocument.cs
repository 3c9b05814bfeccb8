using System;
using ValnoLia.CRM.Contract;

namespace ValnoLia.Client.CRM.FilterScreen
{
	/// <summary>
	/// The filter the filter wizard edits: one Filters row with its criteria tables, the
	/// customers a run found and the run's ExecutionSlip. It is a CRMFilters, so it goes to
	/// CRMManager.SaveFilter as is and takes the service's replies by Merge.
	/// </summary>
	[Serializable]
	[System.ComponentModel.DesignerCategory("code")]
	public class FilterDocument : CRMFilters
	{
		public FilterDocument()
		{
		}

		protected FilterDocument(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}
}
