/*
 * Serializable result of a logon: session id, authentication and business service endpoints, the
 * user, language and culture, system options, security tokens and optional days to expiration.
 */
using System;
using Quavonix.Contract.Logons.Security;
using MelreVex.Wireless.Contract.Security.Messaging;

namespace MelreVex.Wireless.Contract.Security.Messages
{
	[Serializable]
	public class LogonResponseBase
	{
		public Guid SessionID;

		/// <summary>
		/// Lists of endpoints, each wrapping one URL string.
		/// </summary>
		public ServiceURI[] AuthenticationURLs;
		public ServiceURI[] BusinessServiceURLs;

		public string SignalMessage;
		public WirelessUser User;
		public string Language;
		public string CultureInfo;
		public string OLRIdentity;
		public int AuthenticationMode;
		public SystemOptionItem[] SystemOptions;
		public SecurityTokenContainer SecurityTokenContainer;
		/// <summary>
		/// Nullable, so a missing value can be told apart from zero.
		/// </summary>
		public int? DaysToExpiration;
		public bool IsLockScreenEnabled { get; set; }
		public string AccessToken { get; set; }
		public string WsIdToken { get; set; }
	}
}
