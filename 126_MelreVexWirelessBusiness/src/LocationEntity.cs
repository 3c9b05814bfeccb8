using System;

namespace MelreVex.Wireless.Business
{
	/// <summary>
	/// LocationEntity
	/// </summary>
	[Serializable]
	public class LocationEntity
	{
	}
}
