/*
 * WCF service contract returning designer parameters for a company and a boolean status per user.
 */
using System.ServiceModel;

namespace ValnoLia.Contract.BI
{
    [ServiceContract]
    public interface IBIIntegrator
    {
        [OperationContract]
        DesignerParameter GetBIDesignerRunningParams(string company);
        [OperationContract]
        bool GetPublisherStatus(int userId);
    }
}
