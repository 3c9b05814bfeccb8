using System;

namespace MelreVex.Wireless.Business
{
	/// <summary>
	/// LocationContactInformationItem
	/// </summary>
	[Serializable]
	public class LocationContactInformationItem
	{
	}
}
