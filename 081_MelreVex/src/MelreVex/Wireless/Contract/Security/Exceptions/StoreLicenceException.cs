/*
 * Security exception with a fixed licence-violation message that asks the user to call the support
 * line, plus a serialization constructor.
 */
using System;
using System.Runtime.Serialization;

namespace MelreVex.Wireless.Contract.Security.Exceptions
{
	[Serializable]
	public class StoreLicenceException : SecurityException
	{
		public StoreLicenceException() : base ("Store licence violation! Please call ValnoLia support line.")
		{
		}

		public StoreLicenceException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}
}
