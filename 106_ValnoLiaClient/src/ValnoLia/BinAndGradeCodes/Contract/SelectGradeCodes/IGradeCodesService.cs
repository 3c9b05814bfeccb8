using System.ServiceModel;

namespace ValnoLia.BinAndGradeCodes.Contract.SelectGradeCodes
{
    /// <summary>
    /// The grade code dictionary service; GradeCodeManager reaches it through the session's
    /// service client.
    /// </summary>
    [ServiceContract]
    public interface IGradeCodesService
    {
        /// <summary>
        /// The grade codes, filtered by the active flag.
        /// </summary>
        [OperationContract]
        GradeCodesSchema GetList(bool GetActive);

        /// <summary>
        /// Saves a grade code (ID -1 adds one) and returns the saved row, its ID first.
        /// </summary>
        [OperationContract]
        GradeCodesSchema Modify(int ID, string Name, bool IsActive, string Description, decimal DiscountPercentage, string UserName);

        [OperationContract]
        void Delete(int ID);

        /// <summary>
        /// How the grade code is in use (BGCWasUse), so the caller can refuse a delete.
        /// </summary>
        [OperationContract]
        int Used(int ID);
    }
}
