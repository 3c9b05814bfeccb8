/*
 * Declares WCF operations that parse a request's page content into a response, update a customer
 * by ID and account number, and return a string-to-string mapping.
 */
using System.ServiceModel;
using System.Collections.Generic;

using MelreVex.Wireless.Business.Dictionaries;

namespace ValnoLia.Contract.PreCash
{
    [ServiceContract]
    public interface IPreCashService
    {
        [OperationContract]
        PreCashResponseMessage ParsePageContent(PreCashRequestMessage request);

        [OperationContract]
        void UpdateCustomer(int customerID, string accountNumber);

        [OperationContract]
        IDictionary<string, string> GetFileldsMapping();

    }
}
