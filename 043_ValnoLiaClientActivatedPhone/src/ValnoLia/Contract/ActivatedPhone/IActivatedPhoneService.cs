using System.ServiceModel;

namespace ValnoLia.Contract.ActivatedPhone
{
	/// <summary>
	/// Server contract for the activated phone prices and commissions. The filters travel as the
	/// XML their Convert2XmlSchema gives.
	/// </summary>
	[ServiceContract()]
	public interface IActivatedPhoneService
	{
		/// <summary>The activated phone rows that match the filter.</summary>
		[OperationContract]
		ActivatedPhoneResultSchema Search(string filterSchema);

		/// <summary>Stores the changed activated phone rows.</summary>
		[OperationContract]
		void Modify(ActivatedPhoneResultSchema.ActivatedPhoneResultTableDataTable table);

		/// <summary>The stores that match the filter.</summary>
		[OperationContract]
		StoreResultSchema FilterStore(string filterSchema);
	}
}
