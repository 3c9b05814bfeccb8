using System;

namespace MelreVex.Wireless.Business.Sales
{
	/// <summary>
	/// ProductDescription
	/// </summary>
	[Serializable]
	public class ProductDescription
	{
	}
}
