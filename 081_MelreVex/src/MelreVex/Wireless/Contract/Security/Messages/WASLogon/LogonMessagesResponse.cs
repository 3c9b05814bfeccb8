/*
 * Response listing allowed stores by identity and name, plus preloaded data bytes and a flag for
 * whether those bytes are compressed.
 */
using System;

namespace MelreVex.Wireless.Contract.Security.Messages.WASLogon
{
	[Serializable]
	public class LogonMesssageResponse
	{
		public ShortStoreData[] AllowedStores;
		public byte[] PreLoadedData;
		public bool IsCompressed;
	}

	[Serializable]
	public class ShortStoreData
	{
		public int Identity;
		public string Name;
	}
}
