// Part of the WAS server stand-in (stubs/WasServer): the coupons the register offers on a sale
// (J21), from the coupon manager's coupons (coup_Coupons, Areas/Products/CouponService.cs)
// and their serials (coup_CouponSerials, 20b_salesflow.sql).
//   DAC GetCouponList (012's CouponDBHelper): for each query (a line's productID, or a plan's group
//     with seekInMain) the active coupons in effect at its EffectiveDateTime in its LocationID whose
//     products (ProductIDs, the bundle's discounted ProductIDsDiscounted; "ALL" any) hold the line's
//     product, product and bundle coupons for a line, plan coupons whose ServicePlansIDs hold the
//     plan for a plan's group, one row a coupon and product as CouponDBHelper reads them.
//   ICouponService's register members: a serial's coupon, store and use count; a serial's use and
//     its rollback count it; a sold line's serials are none (no sale stores its coupons: the
//     register's coupon page, which sends them, is WPF); a returned line's original line is the
//     line of its receipt's product on the receipt it names.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using ValnoLia.Contract.Coupons;
using WasServer.Sql;
using WasServer.Services;

namespace WasServer.Areas.Products
{
    public partial class CouponService
    {
        [Dac("GetCouponList")]
        public static object GetCouponList(object param)
        {
            var coupons = new List<KeyValuePair<CouponDataSet.CouponRow, bool>>();
            foreach (DataRow stored in Database.Fill("SELECT ID, Data, EXISTS (SELECT 1 FROM coup_CouponSerials s WHERE s.CouponID = c.ID) AS IsSerial " +
                                                     "FROM coup_Coupons c WHERE IsActive = 1 ORDER BY ID", CommandType.Text).Tables[0].Rows)
            {
                var data = new CouponDataSet { EnforceConstraints = false };
                data.ReadXml(new StringReader(Convert.ToString(stored["Data"])), XmlReadMode.IgnoreSchema);
                data.Coupon[0].ID = Convert.ToInt32(stored["ID"]);
                coupons.Add(new KeyValuePair<CouponDataSet.CouponRow, bool>(data.Coupon[0], Convert.ToInt64(stored["IsSerial"]) != 0));
            }
            var answer = new Dictionary<Guid, DataSet>();
            foreach (DictionaryEntry query in (IDictionary)param)
            {
                var values = (IDictionary)query.Value;
                var isPlan = values.Contains("seekInMain");
                DateTime at;
                if (!DateTime.TryParse(Convert.ToString(values["EffectiveDateTime"]), out at))
                    at = DateTime.Now;
                var table = Rows();
                foreach (var productId in Convert.ToString(values["productID"]).Split(new[] { '^' }, StringSplitOptions.RemoveEmptyEntries))
                    foreach (var pair in coupons)
                    {
                        var coupon = pair.Key;
                        var type = (int)Value(coupon, "TypeDiscountID", 1);
                        var main = In(coupon, "ProductIDs", productId);
                        var discounted = In(coupon, "ProductIDsDiscounted", productId);
                        if ((type == 2 || type == 4) != isPlan || !(main || discounted) || (isPlan && !In(coupon, "ServicePlansIDs", Convert.ToString(values["planID"])))
                            || (((string)Value(coupon, "LocationIDs", "")).Trim().Length > 0 && !In(coupon, "LocationIDs", Convert.ToString(values["LocationID"])))
                            || Date(coupon, "EffectiveDateFrom") > at || Date(coupon, "EffectiveDateTo") < at.Date)
                            continue;
                        var method = (int)Value(coupon, "coup_DiscountMethodID", 1);
                        var value = (decimal)Value(coupon, "DiscountValue", 0m);
                        var limitType = (int)Value(coupon, "Coup_LimitTypeID", 0);
                        table.Rows.Add(Convert.ToInt32(productId), coupon.ID, coupon.CouponName, coupon.SKU, type == 1, type == 2, type == 3, type == 4,
                            method == 1, method == 1 ? value : 0m, method == 2, method == 2 ? value : 0m, method == 3, method == 3 ? value : 0m, method == 4, method == 4 ? value : 0m,
                            ((string)Value(coupon, "UserIDs", "")).Length > 0, Value(coupon, "UserIDs", ""), limitType, limitType != 0, Value(coupon, "LimitValue", 0m),
                            Value(coupon, "BundledCouponQty", 0), Value(coupon, "BundledCouponAffectedQty", 0), Value(coupon, "IsCanBeCombined", false),
                            Value(coupon, "IsAutomaticallyApplied", false), Value(coupon, "IsPriceProfileApplied", false), Value(coupon, "IsCouponPresentReguired", false),
                            Value(coupon, "IsMultipleApplyingAvailable", false), Value(coupon, "IsMultipleApplyingAvailablePerProduct", false),
                            Value(coupon, "IsPrintWithSalesRecept", false), Value(coupon, "MultipleLimit", 1), Value(coupon, "MultipleLimitPerProduct", 1),
                            Value(coupon, "IsTypeBundle", false), main, discounted, pair.Value);
                    }
                var set = new DataSet();
                set.Tables.Add(table);
                answer[(Guid)query.Key] = set;
            }
            return answer;
        }

        // The row CouponDBHelper reads (its columns and types).
        static DataTable Rows()
        {
            var table = new DataTable("Coupons");
            table.Columns.Add("ProductID", typeof(int));
            table.Columns.Add("CouponID", typeof(int));
            table.Columns.Add("CouponName", typeof(string));
            table.Columns.Add("SKU", typeof(string));
            foreach (var name in new[] { "IsProductCoupon", "IsProductPlanCoupon", "IsBundledCoupon", "IsBundledPlanCoupon" })
                table.Columns.Add(name, typeof(bool));
            foreach (var pair in new[] { "IsDiscountAmount DiscountAmount", "IsDiscountPercent DiscountPercent", "IsPriceMatch PriceMatchAmount", "IsPriceAmount PriceAmount" })
            {
                table.Columns.Add(pair.Split(' ')[0], typeof(bool));
                table.Columns.Add(pair.Split(' ')[1], typeof(decimal));
            }
            table.Columns.Add("IsUserGroupsDriven", typeof(bool));
            table.Columns.Add("UserIDs", typeof(string));
            table.Columns.Add("Coup_LimitTypeID", typeof(int));
            table.Columns.Add("IsMaxDiscountLimit", typeof(bool));
            table.Columns.Add("MaxDiscountLimit", typeof(decimal));
            table.Columns.Add("BundledCouponQty", typeof(int));
            table.Columns.Add("BundledCouponAffectedQty", typeof(int));
            foreach (var name in new[] { "IsCanBeCombined", "IsAutoApplied", "IsPriceProfileApplied", "IsCouponPresent", "IsMultipleApplyingAvailable",
                "IsMultipleApplyingAvailablePerProduct", "IsPrintWithSalesRecept" })
                table.Columns.Add(name, typeof(bool));
            table.Columns.Add("MultipleLimit", typeof(int));
            table.Columns.Add("MultipleLimitPerProduct", typeof(int));
            foreach (var name in new[] { "IsTypeBundle", "IsMain", "IsDiscounted", "isSerial" })
                table.Columns.Add(name, typeof(bool));
            return table;
        }

        static object Value(DataRow row, string column, object otherwise)
        {
            return row.IsNull(column) ? otherwise : row[column];
        }

        // Whether a coupon's list ("ALL", or IDs with commas) holds the ID.
        static bool In(DataRow row, string column, string id)
        {
            var list = ((string)Value(row, column, "")).Trim();
            return list.Equals("ALL", StringComparison.OrdinalIgnoreCase) || list.Split(',').Any(i => i.Trim() == id);
        }

        static DateTime Date(DataRow row, string column)
        {
            DateTime date;
            return DateTime.TryParse((string)Value(row, column, ""), out date) ? date : column.EndsWith("From") ? DateTime.MinValue : DateTime.MaxValue;
        }

        public int? GetCouponSerialID(string serial)
        {
            ShellData.Session();
            var rows = Database.Fill("SELECT ID FROM coup_CouponSerials WHERE Serial = @Serial", CommandType.Text, ShellData.Parameters("Serial", serial)).Tables[0].Rows;
            return rows.Count == 0 ? (int?)null : Convert.ToInt32(rows[0][0]);
        }

        public CouponSerialDTO GetCouponSerialByStore(int couponSerialId, int storeId)
        {
            ShellData.Session();
            var rows = Database.Fill("SELECT ID, CouponID, Serial, UsedCount, MaxUse FROM coup_CouponSerials WHERE ID = @ID AND (StoreID IS NULL OR StoreID = @StoreID)",
                CommandType.Text, ShellData.Parameters("ID", couponSerialId, "StoreID", storeId)).Tables[0].Rows;
            return rows.Count == 0 ? null : new CouponSerialDTO
            {
                Id = Convert.ToInt32(rows[0]["ID"]), CouponId = Convert.ToInt32(rows[0]["CouponID"]), Serial = Convert.ToString(rows[0]["Serial"]),
                UsedCount = Convert.ToInt32(rows[0]["UsedCount"]), MaxUse = Convert.ToInt32(rows[0]["MaxUse"])
            };
        }

        public void UseCouponSerial(int couponSerialId)
        {
            ShellData.Session();
            Database.Execute("UPDATE coup_CouponSerials SET UsedCount = UsedCount + 1 WHERE ID = @ID", CommandType.Text, ShellData.Parameters("ID", couponSerialId));
        }

        public void RollBackSerialUsage(int couponSerialId)
        {
            ShellData.Session();
            Database.Execute("UPDATE coup_CouponSerials SET UsedCount = GREATEST(UsedCount - 1, 0) WHERE ID = @ID", CommandType.Text, ShellData.Parameters("ID", couponSerialId));
        }

        public List<int> GetCouponSerialIdBySaleReceiptId(int saleReceiptId)
        {
            ShellData.Session();
            return new List<int>();
        }

        public int? GetOriginalTransactionItemID(int receiptItemId)
        {
            ShellData.Session();
            var rows = Database.Fill("SELECT o.ID FROM sl_ReceiptItems r JOIN sl_ReceiptItems o ON o.ReceiptID = r.TransactionID AND o.ProductID = r.ProductID AND o.Quantity > 0 " +
                                     "WHERE r.ID = @ID ORDER BY o.ID LIMIT 1", CommandType.Text, ShellData.Parameters("ID", receiptItemId)).Tables[0].Rows;
            return rows.Count == 0 ? (int?)null : Convert.ToInt32(rows[0][0]);
        }
    }
}
