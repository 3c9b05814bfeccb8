using System.Collections.Generic;
using System.ServiceModel;

namespace ValnoLia.Contract.Coupons
{
    /// <summary>
    /// The server's coupon service as the register uses it: serial (promo code) coupons are
    /// looked up, their use recorded, and rolled back when a sale or return is voided.
    /// </summary>
    [ServiceContract]
    public interface ICouponService
    {
        /// <summary>
        /// The coupon with this id, for editing, copying or (forPreview) its preview.
        /// </summary>
        [OperationContract]
        CouponDataSet Get(int couponId, bool forPreview);

        /// <summary>
        /// Adds the coupon and returns it as saved.
        /// </summary>
        [OperationContract]
        CouponDataSet Insert(CouponDataSet coupon);

        /// <summary>
        /// Saves the changes to the coupon and returns it as saved.
        /// </summary>
        [OperationContract]
        CouponDataSet Modify(CouponDataSet coupon);

        /// <summary>
        /// Deletes the coupon; the result tells whether it was deleted.
        /// </summary>
        [OperationContract]
        CouponDataSet Delete(int couponId);

        /// <summary>
        /// The coupons that match the filter.
        /// </summary>
        [OperationContract]
        CouponDataSet Load(CouponDataSet filter);

        /// <summary>
        /// The id of the coupon serial with this code, or null when there is none.
        /// </summary>
        [OperationContract]
        int? GetCouponSerialID(string serial);

        /// <summary>
        /// The coupon serial as the store sees it, or null when it is not issued for that store.
        /// </summary>
        [OperationContract]
        CouponSerialDTO GetCouponSerialByStore(int couponSerialId, int storeId);

        /// <summary>
        /// Records one more use of the coupon serial.
        /// </summary>
        [OperationContract]
        void UseCouponSerial(int couponSerialId);

        /// <summary>
        /// Takes back one recorded use of the coupon serial.
        /// </summary>
        [OperationContract]
        void RollBackSerialUsage(int couponSerialId);

        /// <summary>
        /// The coupon serials used on a sale receipt item.
        /// </summary>
        [OperationContract]
        List<int> GetCouponSerialIdBySaleReceiptId(int saleReceiptId);

        /// <summary>
        /// The item of the original sale a returned receipt item came from, or null.
        /// </summary>
        [OperationContract]
        int? GetOriginalTransactionItemID(int receiptItemId);
    }
}
