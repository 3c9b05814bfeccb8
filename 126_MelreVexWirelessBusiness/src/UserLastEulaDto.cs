using System;
using System.Runtime.Serialization;

namespace MelreVex.Wireless.Business
{
	/// <summary>
	/// The licence agreement (EULA) a user last got: where its text is and whether the user
	/// accepted it.
	/// </summary>
	[Serializable]
	[DataContract]
	public class UserLastEulaDto
	{
		/// <summary>The address of the agreement's text; empty when the text is missing.</summary>
		[DataMember]
		public string Link { get; set; }

		[DataMember]
		public bool Accepted { get; set; }
	}

	/// <summary>
	/// The answer to a user's licence agreement status: IsSuccess with the status in Data, or the
	/// message of the failure.
	/// </summary>
	[Serializable]
	[DataContract]
	public class UserEulaStatusResponse
	{
		[DataMember]
		public bool IsSuccess { get; set; }

		[DataMember]
		public string Message { get; set; }

		[DataMember]
		public UserLastEulaDto Data { get; set; }
	}
}
