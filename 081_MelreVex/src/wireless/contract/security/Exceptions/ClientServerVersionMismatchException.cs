/*
 * Security exception with an empty message, so its type alone tells it apart, and the second
 * constructor rebuilds it from serialized data.
 */
using System;
using System.Runtime.Serialization;
using MelreVex.Wireless.Contract.Security;

namespace wireless.contract.security.Exceptions
{
	[Serializable]
	public class ClientServerVersionMismatchException : SecurityException
	{
		public ClientServerVersionMismatchException() : base(string.Empty) { }
		public ClientServerVersionMismatchException(SerializationInfo info, StreamingContext context) : base(info, context) { }

	}
}
