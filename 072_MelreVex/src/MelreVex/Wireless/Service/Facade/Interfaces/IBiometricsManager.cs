using System.ServiceModel;

namespace MelreVex.Wireless.Service.Facade.Interfaces
{
    /// <summary>
    /// Server contract for biometrics.
    /// </summary>
    [ServiceContract()]
    public interface IBiometricsManager
    {
        /// <summary>
        /// The id of the store's user whose enrolled fingerprint matches the sample (fmdXml) at
        /// least as well as the threshold score.
        /// </summary>
        [OperationContract]
        int IdentifyUser(int thresholdScore, string fmdXml, int storeId, int userId);

        /// <summary>Records the user's time clock punch from the reader; returns its result.</summary>
        [OperationContract]
        string PunchInData(int userId, int storeId, string readerProductId);

        /// <summary>
        /// Another user already enrolled with this fingerprint, as "userId|fingerIndex", or empty.
        /// </summary>
        [OperationContract]
        string CheckForDublicatesUsers(int threshold, string fmdXml);
    }
}
