using System;
using System.Runtime.Serialization;

namespace ValnoLia.Contract.CommissionReconciliation.TransactionLoader
{
	/// <summary>
	/// State of the server's dealer claimed transaction load. NotCreated (the default) means no
	/// load has been started.
	/// </summary>
	[Serializable]
	[DataContract]
	public enum ProcessStatus
	{
		[EnumMember]
		NotCreated = 0,
		[EnumMember]
		InProgress = 1,
		[EnumMember]
		Completed = 2,
		[EnumMember]
		Success = 3,
		[EnumMember]
		Canceled = 4,
		[EnumMember]
		Error = 5,
		[EnumMember]
		Unknown = 6
	}
}
