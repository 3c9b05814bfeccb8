using System;

namespace MelreVex.Wireless.Business
{
	/// <summary>
	/// DictContactInformationTypeItem
	/// </summary>
	[Serializable]
	public class DictContactInformationTypeItem
	{
	}
}
