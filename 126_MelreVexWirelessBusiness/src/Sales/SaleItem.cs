using System;

namespace MelreVex.Wireless.Business.Sales
{
	/// <summary>
	/// SaleItem
	/// </summary>
	[Serializable]
	public class SaleItem
	{
	}
}
