// Part of the WAS server stand-in (stubs/WasServer): the entity queries the documents' dictionaries
// ask (IBusiniessEntityService.GetItems, 099's helpers): "Vendor" and "Shipper" (the business
// address book's businesses of that type, the active ones when the query's Active is "Y"; the
// Address is the business's address, then its state and zip),
// "PaymentTermItem" (inv_PaymentTerms) and "Users" (SYS_users as the query's entity type), each a
// collection of the query's entity filled from the rows' columns.
using System;
using System.Data;
using BusinessBase;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Business.Entities.BillPayment;
using MelreVex.Wireless.Service;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Inventory
{
    public static class Entities
    {
        const int VendorType = 1, ShipperType = 5;

        [EntityQuery("Vendor")]
        public static ServiceMessage Vendors(ServiceMessage query)
        {
            return ShellData.Entities("Vendor", typeof(Vendor), Businesses(VendorType, (query.GetValue("Vendor") as Entity)?.GetValue("Active") as string));
        }

        [EntityQuery("Shipper")]
        public static ServiceMessage Shippers(ServiceMessage query)
        {
            return ShellData.Entities("Shipper", typeof(Shipper), Businesses(ShipperType, (query.GetValue("Shipper") as Entity)?.GetValue("Active") as string));
        }

        [EntityQuery("PaymentTermItem")]
        public static ServiceMessage PaymentTerms(ServiceMessage query)
        {
            var inactive = (query.GetValue("PaymentTermItem") as Entity)?.GetValue("IsInactive");
            return ShellData.Entities("PaymentTermItem", typeof(PaymentTermItem), Database.Fill(
                "SELECT ID, ID AS LastVersionID, Name, IsInactive FROM inv_PaymentTerms WHERE (@IsInactive IS NULL OR IsInactive = @IsInactive) ORDER BY ID",
                CommandType.Text, ShellData.Parameters("IsInactive", inactive)).Tables[0]);
        }

        [EntityQuery("Users")]
        public static ServiceMessage Users(ServiceMessage query)
        {
            var type = query.GetValue("Users") is Entity example ? example.GetType() : typeof(SYS_usersItem);
            return ShellData.Entities("Users", type, Database.Fill(
                "SELECT ID, ID AS LastVersionID, username, username AS Name, IsActive AS Active, FirstName, LastName, " +
                "CONCAT_WS(' ', FirstName, LastName) AS FullName, Email AS email, " +
                // The schedule's employee fields (035 DictionaryFasade): no hours, days or rates are kept.
                "COALESCE(DefaultStoreID, 0) AS HomeStore, COALESCE(DefaultStoreID, -1) AS default_store_id, '' AS AvailableStores, 0 AS EmploymentStatus, " +
                "0 AS NormalHours, 0 AS OvertimeHours, 0 AS AdditionalHours, 0 AS VocationDays, 0 AS VocationDaysPaid, 0 AS SickDays, 0 AS SickDaysPaid, " +
                "0 AS PersonalDays, 0 AS PersonalDaysPaid, CAST(0 AS DECIMAL(19,4)) AS RegularRate, CAST(0 AS DECIMAL(19,4)) AS OvertimeRate " +
                "FROM SYS_users ORDER BY FirstName, LastName", CommandType.Text).Tables[0]);
        }

        static DataTable Businesses(int type, string active)
        {
            return Database.Fill(
                "SELECT b.BAN AS ID, b.BAN AS LastVersionID, b.BAN, b.ReferenceNum, b.ShortName, b.LegalName, b.Active, b.IsReturnable, b.IsElectronic, " +
                "CONCAT_WS('\n', NULLIF(b.Address, ''), NULLIF(TRIM(CONCAT_WS(' ', b.State, b.Zip)), '')) AS Address " +
                "FROM BusinessAddressBook b JOIN BusinessesAndTypes t ON t.BAN = b.BAN AND t.TypeID = @TypeID " +
                "WHERE (@Active IS NULL OR b.Active = @Active) ORDER BY b.LegalName",
                CommandType.Text, ShellData.Parameters("TypeID", type, "Active", active)).Tables[0];
        }
    }
}
