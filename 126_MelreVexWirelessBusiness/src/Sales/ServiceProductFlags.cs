using System;

namespace MelreVex.Wireless.Business.Sales
{
	/// <summary>
	/// ServiceProductFlags
	/// </summary>
	[Serializable]
	public class ServiceProductFlags
	{
	}
}
