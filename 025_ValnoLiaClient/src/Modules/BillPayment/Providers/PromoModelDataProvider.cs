using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MelreVex.Wireless.Client;
using ValnoLia.Contract.Coupons;

namespace ValnoLia.Client.Modules.BillPayment.Providers
{
    /// <summary>
    /// Looks up the coupons that apply to products through the server's "GetCouponList" DAC, the
    /// look-up the register uses (CouponDBHelper): one condition table per key, one coupon list
    /// back per key.
    /// </summary>
    public class PromoModelDataProvider
    {
        /// <summary>
        /// The coupons for each condition, under the condition's key. A key the service gives no
        /// answer for is missing from the result; when the service answers nothing at all the
        /// result is empty.
        /// </summary>
        public IDictionary<Guid, CouponDTO[]> GetForSelectedProduct(Dictionary<Guid, IDictionary> selectingConditions)
        {
            var result = new Dictionary<Guid, CouponDTO[]>();
            if (selectingConditions == null || selectingConditions.Count == 0)
                return result;

            var coupons = TransportFacade.CallDac("GetCouponList", selectingConditions) as Dictionary<Guid, DataSet>;
            if (coupons == null)
                return result;

            foreach (var answer in coupons)
            {
                result[answer.Key] = answer.Value == null || answer.Value.Tables.Count == 0
                    ? new CouponDTO[0]
                    : answer.Value.Tables[0].Rows.Cast<DataRow>().Select(ToCoupon).ToArray();
            }
            return result;
        }

        /// <summary>
        /// One coupon row, read under the column names the register's look-up reads.
        /// </summary>
        private static CouponDTO ToCoupon(DataRow row)
        {
            return new CouponDTO
            {
                Indentity = Convert.ToInt32(row["CouponID"]),
                CouponName = Convert.ToString(row["CouponName"]),
                IsDiscountAmount = Convert.ToBoolean(row["IsDiscountAmount"]),
                DiscountAmount = ToDecimal(row, "DiscountAmount"),
                IsDiscountPercent = Convert.ToBoolean(row["IsDiscountPercent"]),
                DiscountPercent = ToDecimal(row, "DiscountPercent"),
                IsPriceAmount = Convert.ToBoolean(row["IsPriceAmount"]),
                PriceAmount = ToDecimal(row, "PriceAmount"),
                LimitType = Convert.ToInt32(row["Coup_LimitTypeID"]),
                IsMaxDiscountLimit = Convert.ToBoolean(row["IsMaxDiscountLimit"]),
                MaxDiscountLimit = ToDecimal(row, "MaxDiscountLimit"),
            };
        }

        private static decimal? ToDecimal(DataRow row, string column)
        {
            return row.IsNull(column) ? (decimal?)null : Convert.ToDecimal(row[column]);
        }
    }
}
