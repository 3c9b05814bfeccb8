// Part of the WAS server stand-in (stubs/WasServer): the coupon manager's coupons (J85),
// ICouponService on coup_Coupons (Database/26_products.sql). A coupon is kept as the client saved
// it (its data set's Coupon row, with the columns the manager lists and filters by beside it):
//   Insert/Modify -> stored (a SKU used by another coupon is refused in CouponResult), Get -> the
//   stored coupon, Delete, Load -> the CouponsResult rows matching the filter's name and activity.
// The register's members (serial coupons) are in Areas/Sales/RegisterCoupons.cs.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using ValnoLia.Contract.Coupons;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Products
{
    public partial class CouponService : ICouponService
    {
        public CouponDataSet Get(int couponId, bool forPreview)
        {
            ShellData.Session();
            var answer = new CouponDataSet();
            var rows = Database.Fill("SELECT Data FROM coup_Coupons WHERE ID = @ID", CommandType.Text, ShellData.Parameters("ID", couponId)).Tables[0].Rows;
            if (rows.Count == 0)
                return Result(answer, 1, "The coupon is not found.");
            var stored = new CouponDataSet();
            stored.ReadXml(new StringReader(Convert.ToString(rows[0][0])), XmlReadMode.IgnoreSchema);
            answer.Coupon.Merge(stored.Coupon);
            answer.Coupon[0].ID = couponId;
            answer.AcceptChanges();
            return Result(answer, 0, string.Empty);
        }

        public CouponDataSet Insert(CouponDataSet coupon)
        {
            return Save(coupon, true);
        }

        public CouponDataSet Modify(CouponDataSet coupon)
        {
            return Save(coupon, false);
        }

        CouponDataSet Save(CouponDataSet coupon, bool insert)
        {
            var user = ShellData.Session().AccountName;
            var answer = new CouponDataSet();
            var row = coupon.Coupon[0];
            var id = insert || row.IsNull("ID") ? 0 : row.ID;
            if (row.IsNull("SKU") || row.SKU.Trim().Length == 0 || row.IsNull("CouponName") || row.CouponName.Trim().Length == 0)
                return Result(answer, 1, "The coupon's SKU and name are required.");
            if (Database.Fill("SELECT 1 FROM coup_Coupons WHERE SKU = @SKU AND ID <> @ID", CommandType.Text, ShellData.Parameters("SKU", row.SKU, "ID", id)).Tables[0].Rows.Count > 0)
                return Result(answer, 2, "The SKU " + row.SKU + " is used by another coupon.");
            var data = new CouponDataSet();
            data.Coupon.ImportRow(row);
            var xml = new StringWriter();
            data.WriteXml(xml, XmlWriteMode.IgnoreSchema);
            var values = ShellData.Parameters("ID", id, "User", user, "Data", xml.ToString());
            foreach (var column in new[] { "SKU", "CouponName", "Type", "coup_DiscountMethodID", "DiscountMethod", "DiscountValue", "IsActive",
                "IsAutomaticallyApplied", "IsCouponPresentReguired", "IsPrintWithSalesRecept", "EffectiveDateFrom", "EffectiveDateTo", "Source" })
                values[column] = row.IsNull(column) ? null : row[column];
            foreach (var flag in new[] { "IsActive", "IsAutomaticallyApplied", "IsCouponPresentReguired", "IsPrintWithSalesRecept" })
                values[flag] = values[flag] ?? (flag == "IsActive");
            const string Columns = "SKU = @SKU, CouponName = @CouponName, Type = @Type, coup_DiscountMethodID = @coup_DiscountMethodID, " +
                "DiscountMethod = @DiscountMethod, DiscountValue = @DiscountValue, IsActive = @IsActive, IsAutomaticallyApplied = @IsAutomaticallyApplied, " +
                "IsCouponPresentReguired = @IsCouponPresentReguired, IsPrintWithSalesRecept = @IsPrintWithSalesRecept, EffectiveDateFrom = @EffectiveDateFrom, " +
                "EffectiveDateTo = @EffectiveDateTo, Source = @Source, Data = @Data";
            if (insert)
                id = Convert.ToInt32(Database.Fill("INSERT INTO coup_Coupons SET " + Columns + ", CreatedBy = @User; SELECT LAST_INSERT_ID()",
                    CommandType.Text, values).Tables[0].Rows[0][0]);
            else if (Database.Execute("UPDATE coup_Coupons SET " + Columns + ", ModifiedTS = NOW(), ModifiedBy = @User WHERE ID = @ID", CommandType.Text, values) == 0)
                return Result(answer, 1, "The coupon is not found.");
            return Result(Get(id, false), 0, string.Empty);
        }

        public CouponDataSet Delete(int couponId)
        {
            ShellData.Session();
            var deleted = Database.Execute("DELETE FROM coup_Coupons WHERE ID = @ID", CommandType.Text, ShellData.Parameters("ID", couponId));
            return Result(new CouponDataSet(), deleted == 0 ? 1 : 0, deleted == 0 ? "The coupon is not found." : string.Empty);
        }

        public CouponDataSet Load(CouponDataSet filter)
        {
            ShellData.Session();
            var row = filter.CouponsFilter.Count == 0 ? null : filter.CouponsFilter[0];
            var name = row == null || row.IsNull("Name") ? null : row.Name;
            var activeOnly = row != null && !row.IsNull("ActiveOnly") && row.ActiveOnly;
            var answer = new CouponDataSet();
            ShellData.Fill(answer.CouponsResult,
                "SELECT ID, SKU, CouponName AS Name, Type AS CouponType, coup_DiscountMethodID, DiscountMethod, DiscountValue, " +
                "CAST(DiscountValue AS CHAR) AS DiscountValue2, IsActive, IsPrintWithSalesRecept AS Printing, " +
                "DATE_FORMAT(CreatedTS, '%m/%d/%Y') AS CreatedDate, CreatedBy, EffectiveDateFrom AS ValidFrom, EffectiveDateTo AS ValidTo " +
                "FROM coup_Coupons WHERE (@Name IS NULL OR CouponName LIKE CONCAT('%', @Name, '%') OR SKU = @Name) AND (@ActiveOnly = 0 OR IsActive = 1) ORDER BY ID",
                "Name", name, "ActiveOnly", activeOnly);
            answer.AcceptChanges();
            return Result(answer, 0, string.Empty);
        }

        static CouponDataSet Result(CouponDataSet answer, int code, string message)
        {
            answer.CouponResult.Clear();
            var result = answer.CouponResult.NewCouponResultRow();
            result.Code = code;
            result.Message = message;
            answer.CouponResult.AddCouponResultRow(result);
            answer.CouponResult.AcceptChanges();
            return answer;
        }
    }
}
