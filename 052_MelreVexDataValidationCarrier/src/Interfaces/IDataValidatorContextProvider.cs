using System.ServiceModel;

namespace MelreVex.DataValidation.Interfaces
{
    /// <summary>
    /// Server contract that stores the validation rules of a context (a carrier).
    /// </summary>
    [ServiceContract()]
    [ServiceKnownType(typeof(System.Tuple<bool, object[]>))]
    [ServiceKnownType(typeof(MelreVex.DataValidation.Carrier.Entities.CarrierValidationEntity))]
    public interface IDataValidatorContextProvider
    {
        /// <summary>
        /// Returns a Tuple&lt;bool, object[]&gt;: the success flag and the stored rule entities.
        /// </summary>
        [OperationContract]
        object GetContext(object cntxId);

        [OperationContract]
        bool ModifyContext(object cntxId, object[] data);

        [OperationContract]
        bool DeleteContext(object cntxId, int valCntx);
    }
}
