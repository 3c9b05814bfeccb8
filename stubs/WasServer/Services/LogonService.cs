// Part of the WAS server stand-in (stubs/WasServer): ILogonService, the logged-on half of the
// sign-in (after IAuthenticationService.Authorize made the session).
//   Logon: the stores the session's user may enter and the preloaded data, a DataSet written as
//     XML with its schema inline (what the client's RSDN.Common.DataSerializer reads; never
//     compressed, whatever the client asks) with the tables the client reads by name: ww_DBInfo,
//     ClientProfile, BUGReportUrl, ww_ExternalServices, ww_ExternalServiceProperties,
//     sl_CashRegisterGateway, ww_MyCompany, BusinessTypes, PackageSignatures, vw_user_profile (the user's row),
//     LocalizationLabels, PaymentType,
//     stores and vw_user_StorePermissions (the user's rows).
//   EnterDepartment: records the store in the session and answers the user's permissions there
//     (every action's signature, accessible or not); a store the user may not enter is refused.
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Security;
using MelreVex.Wireless.Contract.Security.Messages.WASLogon;

namespace WasServer.Services
{
    public class LogonService : ILogonService
    {
        public LogonMesssageResponse Logon(bool compressed = false)
        {
            var session = ShellData.Session();
            var user = ShellData.Parameters("userName", session.AccountName);
            var data = new DataSet("PreLoadedData");
            data.Tables.Add(ShellData.Table("ww_DBInfo", "SELECT * FROM ww_DBInfo"));
            data.Tables.Add(ShellData.Table("ClientProfile", "SELECT ClientIdentity FROM ClientProfile"));
            data.Tables.Add(ShellData.Table("BUGReportUrl", "SELECT Url FROM BUGReportUrl"));
            data.Tables.Add(ShellData.Table("ww_ExternalServices", "SELECT * FROM ww_ExternalServices ORDER BY Code"));
            data.Tables.Add(ShellData.Table("ww_ExternalServiceProperties", "SELECT * FROM ww_ExternalServiceProperties ORDER BY ServiceCode, PropertyName"));
            data.Tables.Add(ShellData.Table("sl_CashRegisterGateway", "SELECT * FROM sl_CashRegisterGateway ORDER BY StoreID, RegisterID"));
            data.Tables.Add(ShellData.Table("ww_MyCompany", "SELECT * FROM ww_MyCompany"));
            data.Tables.Add(ShellData.Table("BusinessTypes", "SELECT ID, TypeName FROM BusinessTypes ORDER BY ID"));
            data.Tables.Add(ShellData.Table("PackageSignatures", "SELECT Signature FROM PackageSignatures ORDER BY Signature"));
            data.Tables.Add(ShellData.Table("vw_user_profile", "SELECT * FROM vw_user_profile WHERE username = @userName", user));
            data.Tables.Add(ShellData.Table("stores", "SELECT * FROM stores ORDER BY Nick"));
            data.Tables.Add(ShellData.Table("LocalizationLabels", "SELECT Caption, ReferenceCaption FROM LocalizationLabels"));
            data.Tables.Add(ShellData.Table("ps_Departments", "SELECT ID, DepartmentName, DepartmentFullName, ReferenceNum, Active, IsGlobal, quavonixID FROM ps_Departments ORDER BY ID"));
            data.Tables.Add(ShellData.Table("ps_Categories", "SELECT ID, CategoryName, DepartmentCode, CategoryFullName, ReferenceNum, Active, ImageUrl FROM ps_Categories ORDER BY ID"));
            data.Tables.Add(ShellData.Table("sl_CreditCardType", "SELECT id, name, IsActive FROM sl_CreditCardType ORDER BY id"));
            data.Tables.Add(ShellData.Table("crtPaymentStatesDictionary", "SELECT ID AS StateID, Name AS StateName FROM CommissionPaymentStates ORDER BY ID"));
            data.Tables.Add(ShellData.Table("PaymentType", "SELECT PaymentTypeID, Description, IsEditable, PaymentMedia FROM PaymentType ORDER BY PaymentTypeID"));
            data.Tables.Add(ShellData.Table("vw_user_StorePermissions", "SELECT * FROM vw_user_StorePermissions WHERE username = @userName", user));

            byte[] preLoaded;
            using (var stream = new MemoryStream())
            {
                data.WriteXml(stream, XmlWriteMode.WriteSchema);
                preLoaded = stream.ToArray();
            }
            return new LogonMesssageResponse
            {
                AllowedStores = ShellData.AllowedStores(session.AccountName).Rows.Cast<DataRow>()
                    .Select(r => new ShortStoreData { Identity = Convert.ToInt32(r["ID"]), Name = Convert.ToString(r["Nick"]) }).ToArray(),
                PreLoadedData = preLoaded,
                IsCompressed = false,
            };
        }

        public EnterDepartmentResponse EnterDepartment(EnterDepartmentRequest enterDepartmentRequest)
        {
            var session = ShellData.Session();
            var storeId = enterDepartmentRequest.DepartmentID;
            if (!ShellData.AllowedStores(session.AccountName).Rows.Cast<DataRow>().Any(r => Convert.ToInt32(r["ID"]) == storeId))
                throw new SecurityException(string.Format("The user {0} may not enter the store {1}.", session.AccountName, storeId));
            session.UpdateLogonDepartment(storeId);
            return new EnterDepartmentResponse
            {
                ActionPermissions = ShellData.Actions(session.AccountName, storeId).Rows.Cast<DataRow>()
                    .Select(r => new ActionPermissionData(Convert.ToString(r["Signature"]), ShellData.IsAccessible(r))).ToArray(),
            };
        }
    }
}
