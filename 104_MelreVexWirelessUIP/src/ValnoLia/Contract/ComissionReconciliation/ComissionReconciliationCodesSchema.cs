using System;
using System.Data;

namespace ValnoLia.Contract.ComissionReconciliation
{
	/// <summary>
	/// The commission reconciliation codes as the service exchanges them (an empty set when no plan
	/// is chosen).
	/// </summary>
	[Serializable]
	public class ComissionReconciliationCodesSchema : DataSet
	{
		public ComissionReconciliationCodesSchema()
		{
			DataSetName = "ComissionReconciliationCodesSchema";
		}

		protected ComissionReconciliationCodesSchema(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}
}
