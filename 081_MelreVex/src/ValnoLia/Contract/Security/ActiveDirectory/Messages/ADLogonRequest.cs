/*
 * Directory logon request that adds domain, logon name and password to the shared client fields,
 * and the full constructor stores the client identity in the inherited ClientKey.
 */
using System;
using MelreVex.Wireless.Contract.Security.Messages;

namespace ValnoLia.Contract.Security.ActiveDirectory.Messages
{
	[Serializable]
	public class ADLogonRequest : LogonRequestBase
	{
		public ADLogonRequest()
		{
		}

		public ADLogonRequest(string clientIdentity, string domainName, string logonName, string password)
		{
			ClientKey = clientIdentity;
			DomainName = domainName;
			LogonName = logonName;
			Password = password;
		}

		public string DomainName;
		public string LogonName;
		public string Password;
	}
}
