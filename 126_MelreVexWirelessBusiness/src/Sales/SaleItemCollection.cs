using System;

namespace MelreVex.Wireless.Business.Sales
{
	/// <summary>
	/// SaleItemCollection
	/// </summary>
	[Serializable]
	public class SaleItemCollection
	{
	}
}
