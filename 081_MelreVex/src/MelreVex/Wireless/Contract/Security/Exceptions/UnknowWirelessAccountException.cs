/*
 * Security exception for when the server cannot determine the wireless consumer, with a fixed
 * message and a serialization constructor that rebuilds it.
 */
using System;
using System.Runtime.Serialization;

namespace MelreVex.Wireless.Contract.Security.Exceptions
{
	[Serializable]
	public class UnknowWirelessAccountException: SecurityException
	{
		public UnknowWirelessAccountException() : base("Wireless application server can't determine Wireless Consumer.") { }
		
		public UnknowWirelessAccountException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}
}
