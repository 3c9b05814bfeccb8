using System;

namespace MelreVex.Wireless.Business.Sales
{
	/// <summary>
	/// Receipt
	/// </summary>
	[Serializable]
	public class Receipt
	{
	}
}
