using System;

namespace MelreVex.Wireless.Business.Sales
{
	/// <summary>
	/// SoldItemInfo
	/// </summary>
	[Serializable]
	public class SoldItemInfo
	{
	}
}
