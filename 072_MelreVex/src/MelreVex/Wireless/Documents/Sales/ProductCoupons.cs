/*
 * Models the coupons applied to sold products and writes them out as delimited strings.
 * CouponDataList writes each coupon as colon-separated fields joined by '^'. ProductCouponsList
 * writes each product as '^'-separated fields, with that coupon string as its last field.
 */
using System.Globalization;
using System.Linq;
using System.Text;

namespace MelreVex.Wireless.Documents.Sales {
    public class CouponData {
        public CouponData(int id, decimal amount, int competirorID, string userLogin) {
            ID = id;
            Amount = amount;
            CompetitorID = competirorID;
            UserLogin = userLogin;
        }

        public CouponData(int id, decimal amount, int competirorID, string userLogin, int serialId) {
            ID = id;
            Amount = amount;
            CompetitorID = competirorID;
            UserLogin = userLogin;
            SerialID = serialId;
        }

        public int ID { get; private set; }

        public decimal Amount { get; private set; }

        public int CompetitorID { get; private set; }

        public string UserLogin { get; private set; }

        /// <summary>
        /// Stays null unless the five-argument constructor is used.
        /// </summary>
        public int? SerialID { get; private set; }

    }

    public class CouponDataList : System.Collections.ObjectModel.ObservableCollection<CouponData> {
        public override string ToString() {
            StringBuilder outString = new StringBuilder();
            // Formatting Amount with en-US culture always gives a period as the decimal separator,
            // so 5.5m becomes "5.5" in any current culture.
            CultureInfo us_culture = CultureInfo.GetCultureInfo("en-US");
            Items.ToList().ForEach(item => {
                outString.AppendFormat("{0}:{1}:{2}:{3}:{4}^", item.ID, item.Amount.ToString(us_culture), item.CompetitorID, item.UserLogin, item.SerialID.ToString());
            });
            // A null SerialID prints as an empty field, so coupon (1, 5.5, 3, "u", null) gives
            // "1:5.5:3:u:". Each coupon ends with '^', and TrimEnd removes the trailing one after
            // the last coupon.
            return outString.ToString().TrimEnd(new char[] { '^' });
        }
    }

    public class ProductCoupons {
        public ProductCoupons(int productID, int? spID, string poList, CouponDataList coupons) {
            ProductID = productID;
            ServicePlanID = spID;
            PlanOptions = poList;
            CouponList = coupons;
        }

        public int ProductID { get; private set; }

        public int? ServicePlanID { get; private set; }

        public string PlanOptions { get; private set; }

        public CouponDataList CouponList { get; private set; }
    }

    public class ProductCouponsList : System.Collections.ObjectModel.ObservableCollection<ProductCoupons> {
        public override string ToString() {
            StringBuilder outString = new StringBuilder();
            
            Items.ToList().ForEach(item => {
                // Every product record, the last one included, ends in "^|". The coupon part also
                // contains '^', so only '|' separates records. A missing ServicePlanID gives an
                // empty field.
                outString.AppendFormat("{0}^{1}^{2}^{3}^|", item.ProductID, 
                    item.ServicePlanID.HasValue ? item.ServicePlanID.Value.ToString() : string.Empty, 
                    item.PlanOptions, item.CouponList.ToString());
            });
            return outString.ToString();
        }
    }
}
