/*
 * Abstract base for the logon requests, holding the client connection URL, version and key. The
 * KnownType attributes let data-contract serialization recognise the manual, swipe-card and
 * directory subtypes behind a base reference.
 */
using System;
using System.Runtime.Serialization;

using ValnoLia.Contract.Security.ActiveDirectory.Messages;
using MelreVex.Wireless.Contract.Security.Manual.Messages;
using MelreVex.Wireless.Contract.Security.SwipeCard.Messages;

namespace MelreVex.Wireless.Contract.Security.Messages
{
	[Serializable]
	[KnownType(typeof(ManualLogonRequest))]
	[KnownType(typeof(SwipeCardLogonRequest))]
	[KnownType(typeof(ADLogonRequest))]
	public abstract class LogonRequestBase
	{
		public string ClientConnectionUrl;
		public string ClientVersion;

		public string ClientKey;
	}
}
