/*
 * JSON body for the device history call, copying search type and value from the authorization
 * details; both dates serialize as empty strings unless set.
 */
using Newtonsoft.Json;

namespace ValnoLia.Client.BillPayment.Metro
{
	public class DeviceHistoryRequest
	{
		[JsonProperty("startDate")]
		public string StartDate { get; set; } = "";


		[JsonProperty("endDate")]
		public string EndDate { get; set; } = "";


		[JsonProperty("searchType")]
		public string SearchType { get; set; }


		[JsonProperty("searchValue")]
		public string SearchValue { get; set; }


		public DeviceHistoryRequest(MetroAuthorizationDetails authorizationdetails)
		{
			SearchType = authorizationdetails.SearchType;
			SearchValue = authorizationdetails.SearchValue;
		}
	}
}
