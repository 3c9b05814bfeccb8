/*
 * Immutable wrapper for a session id. Because it implements ILogicalThreadAffinative, CallContext
 * carries it along with remoting calls.
 */
using System;
using System.Runtime.Remoting.Messaging;

namespace MelreVex.Wireless.Contract.Security.Messaging
{
	[Serializable]
	public class RequestCallContextData : ILogicalThreadAffinative
	{
		public const string key_RequestCallContextData = "RequestCallContextData";

		public RequestCallContextData(Guid sessionID)
		{
			_sessionID = sessionID;
		}

		public Guid SessionID { get { return _sessionID; } }

		private Guid _sessionID;
	}
}
