/*
 * Serializable wrapper holding a single service URL string, set by its constructor.
 */
namespace MelreVex.Wireless.Contract.Security.Messaging
{
	[System.Serializable]
	public class ServiceURI
	{
		public ServiceURI(string serviceURL)
		{
			URL = serviceURL;
		}

		public string URL;
	}
}
