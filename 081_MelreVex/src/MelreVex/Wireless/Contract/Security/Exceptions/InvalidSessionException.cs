/*
 * Security exception for a lost session: the public constructor gives a fixed disconnect message,
 * and a factory builds the variant for a request that has no session identifier.
 */
using System;
using System.Runtime.Serialization;

namespace MelreVex.Wireless.Contract.Security.Exceptions
{
	[Serializable]
	public class InvalidSessionException : SecurityException
	{
		public InvalidSessionException() : base("You was disconnected from server. All unsaved data was lost.") { }

		private InvalidSessionException(string message) : base(message) { }

		public InvalidSessionException(SerializationInfo info, StreamingContext context) : base(info, context) { }

		/// <summary>
		/// The only way to reach the private message constructor from outside the class.
		/// </summary>
		public static InvalidSessionException CreateMessageContainsDamageSessionException()
		{
			return new InvalidSessionException("Request doesn't contain session identifier");
		}
	}
}
