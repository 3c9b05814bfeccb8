using System;
using System.Runtime.Serialization;

namespace ValnoLia.Contract.CommissionReconciliation.TransactionLoader
{
	/// <summary>
	/// The last dealer claimed transaction load as the server reports it: what was loaded (file,
	/// carrier, store, activations or deactivations), its state, and the rows it could not load.
	/// </summary>
	[Serializable]
	[DataContract]
	public class TransactionLoaderProcessStatus
	{
		private int _processId;
		private ProcessStatus _status = ProcessStatus.NotCreated;
		private string _stateName = string.Empty;
		private string _comments = string.Empty;
		private int _unloadedRows;
		private bool _isActivation;
		private int _storeId;
		private int _carrierId;
		private string _fileName = string.Empty;
		private DateTime _startDateTime;
		private DateTime _endDateTime;

		[DataMember]
		public int ProcessId
		{
			get { return _processId; }
			set { _processId = value; }
		}

		[DataMember]
		public ProcessStatus Status
		{
			get { return _status; }
			set { _status = value; }
		}

		/// <summary>
		/// The state as text for the user.
		/// </summary>
		[DataMember]
		public string StateName
		{
			get { return _stateName; }
			set { _stateName = value; }
		}

		/// <summary>
		/// The server's remarks; the error text when Status is Error.
		/// </summary>
		[DataMember]
		public string Comments
		{
			get { return _comments; }
			set { _comments = value; }
		}

		/// <summary>
		/// Rows of the file that could not be loaded; the results list them.
		/// </summary>
		[DataMember]
		public int UnloadedRows
		{
			get { return _unloadedRows; }
			set { _unloadedRows = value; }
		}

		[DataMember]
		public bool IsActivation
		{
			get { return _isActivation; }
			set { _isActivation = value; }
		}

		[DataMember]
		public int StoreId
		{
			get { return _storeId; }
			set { _storeId = value; }
		}

		[DataMember]
		public int CarrierId
		{
			get { return _carrierId; }
			set { _carrierId = value; }
		}

		[DataMember]
		public string FileName
		{
			get { return _fileName; }
			set { _fileName = value; }
		}

		/// <summary>
		/// Start of the load (UTC from the server); DateTime.MinValue when unset.
		/// </summary>
		[DataMember]
		public DateTime StartDateTime
		{
			get { return _startDateTime; }
			set { _startDateTime = value; }
		}

		/// <summary>
		/// End of the load (UTC from the server); DateTime.MinValue when unset.
		/// </summary>
		[DataMember]
		public DateTime EndDateTime
		{
			get { return _endDateTime; }
			set { _endDateTime = value; }
		}
	}
}
