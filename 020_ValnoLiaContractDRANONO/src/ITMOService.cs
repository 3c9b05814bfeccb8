/*
 * Declares a WCF service contract whose single operation takes a Carrier string and returns a
 * DRANONOExportSchema.
 */
using System.ServiceModel;

namespace ValnoLia.Contract.DRANONO
{
    [ServiceContract]
    public interface ITMOService
    {
       [OperationContract]
        DRANONOExportSchema ExportGetInfo(string Carrier);
     }

    
}
