using System.ServiceModel;

namespace ValnoLia.BinAndGradeCodes.Contract.SelectBins
{
    /// <summary>
    /// The bin dictionary service; BinManager reaches it through the session's service client.
    /// </summary>
    [ServiceContract]
    public interface IBinsService
    {
        /// <summary>
        /// The bins, filtered by the hidden and active flags.
        /// </summary>
        [OperationContract]
        BinsSchema GetList(bool ShowHidden, bool Active);

        /// <summary>
        /// Saves a bin (ID -1 adds one) and returns the saved row, its ID first.
        /// </summary>
        [OperationContract]
        BinsSchema Modify(int ID, string Name, bool IsActive, string Description, string UserName);

        [OperationContract]
        void Delete(int ID);

        /// <summary>
        /// How the bin is in use (BGCWasUse), so the caller can refuse a delete.
        /// </summary>
        [OperationContract]
        int Used(int ID);
    }
}
