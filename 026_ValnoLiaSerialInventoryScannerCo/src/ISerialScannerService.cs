/*
 * WCF contract exposing one operation that returns scanner options as a DataSet for a setup
 * request.
 */
using System.ServiceModel;

namespace ValnoLia.SerialInventoryScanner.Contract
{
    [ServiceContract]
    [ServiceKnownType(typeof(OptionsDataSchema))]
    public interface ISerialScannerService
    {
        [OperationContract]
        System.Data.DataSet GetScannerOptionsData(ScannerSetUpRequest request);
    }
}
