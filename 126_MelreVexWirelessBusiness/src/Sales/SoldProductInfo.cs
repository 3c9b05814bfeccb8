using System;

namespace MelreVex.Wireless.Business.Sales
{
	/// <summary>
	/// SoldProductInfo
	/// </summary>
	[Serializable]
	public class SoldProductInfo
	{
	}
}
