using System;

namespace MelreVex.Wireless.Business
{
	/// <summary>
	/// Stores_infoItem
	/// </summary>
	[Serializable]
	public class Stores_infoItem
	{
	}
}
