/*
 * Security exception with an empty message that can carry a replacement connection URL, stored
 * under the key NewConnectionUrl when serialized.
 */
using System;
using System.Runtime.Serialization;
using MelreVex.Wireless.Contract.Security;

namespace wireless.contract.security.Exceptions
{
	[Serializable]
	public class ConnectionUrlMismatchException : SecurityException, ISerializable
	{
		/// <summary>
		/// Leaves NewConnectionUrl null.
		/// </summary>
		public ConnectionUrlMismatchException() : base(string.Empty) { }
		public ConnectionUrlMismatchException(string newConnectionUrl) : base(string.Empty)
		{
			NewConnectionUrl = newConnectionUrl;
		}

		public ConnectionUrlMismatchException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			NewConnectionUrl = info.GetString("NewConnectionUrl");

		}

		/// <summary>
		/// Because the class lists ISerializable again, interface calls map to this hiding method,
		/// which writes the URL before the base data, and the key must match the one the
		/// constructor above reads.
		/// </summary>
		public new void GetObjectData(SerializationInfo info, StreamingContext context)

		{
			info.AddValue("NewConnectionUrl", NewConnectionUrl);
			base.GetObjectData(info, context);
		}

		public string NewConnectionUrl { get; set; }
	}
}
