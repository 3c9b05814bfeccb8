using System.ServiceModel;

namespace ValnoLia.Contract.Coupons
{
    /// <summary>
    /// The server's competitor list, whose prices price-match coupons are checked against.
    /// </summary>
    [ServiceContract]
    public interface ICompetitorService
    {
        /// <summary>
        /// Every competitor, in the Competitors table.
        /// </summary>
        [OperationContract]
        CouponDataSet Load();

        /// <summary>
        /// Stores the added, changed and deleted rows of the Competitors table and returns the
        /// table as stored.
        /// </summary>
        [OperationContract]
        CouponDataSet Save(CouponDataSet dataSet);
    }
}
