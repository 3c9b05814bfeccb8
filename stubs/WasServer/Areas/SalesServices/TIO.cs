// Part of the WAS server stand-in (stubs/WasServer): the TIO network's bill payment services (J35),
// the DoProcess service EA5F770D that 102's TIOManager runs by the request's DataSetName:
//   "GetServiceList": the services (tio_Services, Database/25_salesservices.sql) as table Services;
//   "TIOGetCustomerInfo": the customer of the request's mobile number with the service, as table
//     CustomerResponse (a row with no AccountNumber when none is stored). No TIO network stands
//     behind it: each inquiry is recorded in tio_Inquiries and answered from tio_Accounts.
// The one other request the client names, "TIOGetServiceStatus" (099 DictionarySource.LoadTIOStatus),
// is sent only from DictionarySource.OnNewSession, which nothing calls: refused.
using System;
using System.Data;
using ValnoLia.Service.Contract;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.SalesServices
{
    public static class TIO
    {
        [DoProcess("EA5F770D-FB6F-4F4F-94A9-E1A9B5D3EE25")]
        public static LowResponseMessage Run(LowRequestMessage request)
        {
            ShellData.Session();
            var data = request.RequestData;
            var answer = new DataSet(data.DataSetName);
            if (data.DataSetName == "GetServiceList")
                answer.Tables.Add(ShellData.Table("Services", "SELECT ID, Name, SystemProductID, InfoMask FROM tio_Services ORDER BY ID"));
            else if (data.DataSetName == "TIOGetCustomerInfo")
            {
                var p = ShellData.Parameters("ServiceID", data.Tables["Services"].Rows[0]["ID"], "Phone", data.Tables["CustomerRequest"].Rows[0]["MobilePhoneNumber"],
                    "StoreID", data.Tables.Contains("PublishContext") && data.Tables["PublishContext"].Rows.Count > 0 ? data.Tables["PublishContext"].Rows[0]["StoreID"] : null);
                Database.Execute("INSERT INTO tio_Inquiries (ServiceID, MobilePhoneNumber, StoreID) VALUES (@ServiceID, @Phone, @StoreID)", CommandType.Text, p);
                answer.Tables.Add(ShellData.Table("CustomerResponse",
                    "SELECT a.ResponseCode, a.ResponseDescription, a.FirstName, a.LastName, a.AccountNumber, @Phone AS MobilePhoneNumber, a.BillDueDate, a.CurrentAmountDue, " +
                    "a.PastAmountDue, a.TotalAmountDue, a.TransactionFeeAmount, a.CustomerPromptAmount, a.MinTIOPayment FROM (SELECT 1) one " +
                    "LEFT JOIN tio_Accounts a ON a.ServiceID = @ServiceID AND a.MobilePhoneNumber = @Phone", p));
            }
            else
                throw new NotSupportedException("No TIO request \"" + data.DataSetName + "\".");
            return ShellData.Answer(answer);
        }
    }
}
