/*
 * Fetches company data over HTTP from the service named by the CompanyProfileServiceUrl app
 * setting. It blocks on each async call and turns non-success responses into null.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net.Http;
using MelreVex.Was.Core.Configuration;
using MelreVex.Was.Core.Runtime.Services;
using MelreVex.Wireless.Service.Facade.Interfaces;
using MelreVex.Wireless.Service.Facade.Interfaces.Business.Entities.Company;
using Newtonsoft.Json;

namespace MelreVex.Was.Core
{
    public class CompanyProfileService : WirelessPublicServiceExtended, ICompanyProfileService
    {
        /// <summary>
        /// Base address for both requests, read once per instance from app settings.
        /// </summary>
        readonly string _cpsApiUrl = ConfigurationManager.AppSettings["CompanyProfileServiceUrl"];
        readonly string _cashPickupTypesUrl = ConfigurationManager.AppSettings["CashPickupTypesUrl"];
        
        private const string COMPANY_PROFILE_URL = "api/companies";


        public CompanyDto GetCompanyProfile(string accessToken = null)
        {
            using (var client = CreateHttpClient(_cpsApiUrl, CurrentConsumerItem.OLRIdentity, accessToken))
            {
                // Blocks the calling thread until the response arrives.
                var response = client.GetAsync(COMPANY_PROFILE_URL).Result;

                if (response.IsSuccessStatusCode)
                {
                    // The endpoint returns a JSON array; only its first company is kept, and an
                    // empty array gives null.
                    return
                        JsonConvert.DeserializeObject<List<CompanyDto>>(response.Content.ReadAsStringAsync().Result)
                            .FirstOrDefault();
                }

                return null;
            }
        }
        public List<string> GetStoreExpensesTypes()
        {
            // Without the base URL configured, no request is made and the result is null.
            if(string.IsNullOrEmpty(_cpsApiUrl)) return null;

            using (var client = CreateHttpClient(_cpsApiUrl, CurrentConsumerItem.OLRIdentity, null))
            {
                // The path comes from the separate CashPickupTypesUrl setting, and the body is
                // read as a JSON array of strings.
                var response = client.GetAsync(_cashPickupTypesUrl).Result;
                if (!response.IsSuccessStatusCode) return null;

                return 
                    JsonConvert.DeserializeObject<List<string>>(response.Content.ReadAsStringAsync().Result);
            }

        }
    }
}
