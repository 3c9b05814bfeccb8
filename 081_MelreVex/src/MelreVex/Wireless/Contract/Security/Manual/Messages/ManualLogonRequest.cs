/*
 * Logon request that carries a logon name and a password alongside the shared client fields, and
 * the parameterless constructor leaves every field null.
 */
using System;
using MelreVex.Wireless.Contract.Security.Messages;

namespace MelreVex.Wireless.Contract.Security.Manual.Messages
{
	[Serializable]
	public class ManualLogonRequest : LogonRequestBase
	{
		public ManualLogonRequest()
		{
		}

		/// <summary>
		/// Stores the client identity in the inherited ClientKey.
		/// </summary>
		public ManualLogonRequest(string clientIdentity, string logonName, string password)
		{
			ClientKey = clientIdentity;
			LogonName = logonName;
			Password = password;
		}

		public string LogonName;
		public string Password;
	}
}
