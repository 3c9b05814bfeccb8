/*
 * Security exception for rejected logon credentials: its fixed message asks the user to check and
 * retry, and the second constructor restores it from serialized data.
 */
using System;
using System.Runtime.Serialization;

namespace MelreVex.Wireless.Contract.Security.Exceptions
{
	[Serializable]
	public class UnidentifiedLogonRequestException : SecurityException
	{
		public UnidentifiedLogonRequestException() : base("Your login credentials are incorrect. Please check and try again.") { }

		public UnidentifiedLogonRequestException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}
}
