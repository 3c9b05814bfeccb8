/*
 * Serializable user record with a Guid id, an older integer id, names, default store and password.
 */
using System;

namespace MelreVex.Wireless.Contract.Security.Messages
{
	[Serializable]
	public class WirelessUser
	{
		public Guid ID;
		public int OldID;

		public string NickName;
		public string AccountName;
		public int DefaultStoreID;

		public string Password;
	}
}
