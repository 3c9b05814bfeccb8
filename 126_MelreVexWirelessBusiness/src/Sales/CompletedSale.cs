using System;

namespace MelreVex.Wireless.Business.Sales
{
	/// <summary>
	/// CompletedSale
	/// </summary>
	[Serializable]
	public class CompletedSale
	{
	}
}
