using System;

namespace MelreVex.Wireless.Business
{
	/// <summary>
	/// LocationItem
	/// </summary>
	[Serializable]
	public class LocationItem
	{
	}
}
