/*
 * Logon request that carries raw swipe-card data alongside the shared client fields.
 */
using System;
using MelreVex.Wireless.Contract.Security.Messages;

namespace MelreVex.Wireless.Contract.Security.SwipeCard.Messages
{
	[Serializable]
	public class SwipeCardLogonRequest : LogonRequestBase
	{
		/// <summary>
		/// Starts the card data as an empty string.
		/// </summary>
		public SwipeCardLogonRequest()
		{
			SwipeCardData = string.Empty;
		}

		public SwipeCardLogonRequest(string clientIdentity, string swipeCardData)
		{
			ClientKey = clientIdentity;
			SwipeCardData = swipeCardData;
		}
		
		public string SwipeCardData;
	}
}
