using System;
using System.Runtime.Remoting.Messaging;
using MelreVex.Wireless.Contract.Security.Messaging;

namespace RSKiller
{
	/// <summary>
	/// One simulated user that replays recorded traffic, with the logon session its calls carry.
	/// </summary>
	public class CrazyUserDescription
	{
		private readonly CrazyUserLogonService _logonService = new CrazyUserLogonService();

		public CrazyUserLogonService LogonService
		{
			get
			{
				return _logonService;
			}
		}
	}

	/// <summary>
	/// The logon session of one simulated user.
	/// </summary>
	public class CrazyUserLogonService
	{
		private Guid _sessionID = Guid.Empty;

		/// <summary>
		/// The session the server gave this user at logon; Guid.Empty until then.
		/// </summary>
		public Guid SessionID
		{
			get
			{
				return _sessionID;
			}
			set
			{
				_sessionID = value;
			}
		}

		/// <summary>
		/// Puts the user's session into the call context of the call, as the client's business
		/// service channels do for every call.
		/// </summary>
		public void SetMessageContext(IMethodCallMessage requestMethodCall)
		{
			requestMethodCall.LogicalCallContext.SetData(RequestCallContextData.key_RequestCallContextData, new RequestCallContextData(_sessionID));
		}
	}
}
