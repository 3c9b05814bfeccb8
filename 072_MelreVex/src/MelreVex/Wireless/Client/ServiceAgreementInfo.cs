/*
 * Plain data holder for a service agreement's sale, device and account identifiers; every field is
 * public, writable and starts as an empty string rather than null.
 */
namespace MelreVex.Wireless.Client
{
	public class ServiceAgreementInfo
	{
		public string SalesType = string.Empty;
		public string DepositToCarrier = string.Empty;
		public string WirelessNumber = string.Empty;
		public string ActivationNumber = string.Empty;
		public string ProductDescription = string.Empty;

		public string ESN = string.Empty;
		public string SIM = string.Empty;

		public string IMEI = string.Empty;
		public string ApplicationID = string.Empty;
		public string AccountNumber = string.Empty;
		
		public ServiceAgreementInfo()
		{
		}
	}
}
