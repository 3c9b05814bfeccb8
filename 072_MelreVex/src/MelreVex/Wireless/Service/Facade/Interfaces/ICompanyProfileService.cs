using System.Collections.Generic;
using System.ServiceModel;

namespace MelreVex.Wireless.Service.Facade.Interfaces
{
    /// <summary>
    /// Server contract for the company profile service: the company's settings kept outside the
    /// store database, such as the kinds of cash pick up (store expenses).
    /// </summary>
    [ServiceContract()]
    public interface ICompanyProfileService
    {
        /// <summary>The kinds of store expenses a cash pick up is booked as; null when the service is not set up or fails.</summary>
        [OperationContract()]
        List<string> GetStoreExpensesTypes();
    }
}
