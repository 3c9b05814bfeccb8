/*
 * Holds one settable price matrix URL, null until it is assigned.
 */
namespace MelreVex.Wireless.Client
{
	public class ServiceSettings
	{
		public ServiceSettings()
		{
		}

		public string PriceMatrixUrl
		{
			get;set;
		}
	}
}
