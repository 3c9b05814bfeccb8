using System.Collections.Generic;
using System.ServiceModel;
using MelreVex.Wireless.Service.Facade.Interfaces.Business.Entities.Company;

namespace MelreVex.Wireless.Service.Facade.Interfaces
{
    /// <summary>
    /// Server contract for the company profile service: the company's settings kept outside the
    /// store database, such as the kinds of cash pick up (store expenses).
    /// </summary>
    [ServiceContract()]
    public interface ICompanyProfileService
    {
        /// <summary>The company of the session's account (first of the list), null when the service fails.</summary>
        [OperationContract()]
        CompanyDto GetCompanyProfile(string accessToken = null);

        /// <summary>The kinds of store expenses a cash pick up is booked as; null when the service is not set up or fails.</summary>
        [OperationContract()]
        List<string> GetStoreExpensesTypes();
    }
}
