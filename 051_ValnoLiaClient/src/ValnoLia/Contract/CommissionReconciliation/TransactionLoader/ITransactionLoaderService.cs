using System.Data;
using System.ServiceModel;
using ValnoLia.Common;

namespace ValnoLia.Contract.CommissionReconciliation.TransactionLoader
{
	/// <summary>
	/// Server side of the dealer claimed transaction loader: one load runs at a time; the client
	/// starts it, posts the sheet's cells, follows its status and reads the results.
	/// </summary>
	[ServiceContract]
	public interface ITransactionLoaderService
	{
		[OperationContract]
		TransactionLoaderProcessStatus GetProcessStatus();

		/// <summary>
		/// Opens a new load for the user and returns its process id.
		/// </summary>
		[OperationContract]
		int StartNewProcess(int userId);

		/// <summary>
		/// Hands the sheet's cells to the open load; true when the server took them.
		/// </summary>
		[OperationContract]
		bool PostProcessData(WcfMultiDimensionArray data, string fileName, int userId, int carrierId, int storeId, bool isActivation);

		[OperationContract]
		void CancelProcess(int userId);

		/// <summary>
		/// The rows of the last load with their outcome; the first table is exported.
		/// </summary>
		[OperationContract]
		DataSet GetProcessResults();
	}
}
