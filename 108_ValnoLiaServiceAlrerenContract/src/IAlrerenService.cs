/*
 * Declares a WCF service contract whose single operation takes an AlrerenRequestMessage and
 * returns an AlrerenResponseMessage.
 */
namespace ValnoLia.Service.Alreren.Contract
{
    [System.ServiceModel.ServiceContract]
    public interface IAlrerenService
    {
        [System.ServiceModel.OperationContract]
        AlrerenResponseMessage ParsePageContent(AlrerenRequestMessage request);
    }
}
