using System;

namespace MelreVex.Wireless.Business
{
	/// <summary>
	/// User
	/// </summary>
	[Serializable]
	public class User
	{
	}
}
