// Part of the WAS server stand-in (stubs/WasServer): the SELTAVO third party's service (J31), the
// JalneLorServiceSchema requests sent to the outside services' DoProcess 65855177 (102's
// JalneLorWizardForm, 099's DictionarySource.LoadSELTAVOStatus). No third party stands behind it:
// each request is recorded in ext_ServiceCalls and answered from what is stored
// (Database/25b_seltavo.sql):
//   CustomerInquiryRequest: the customer of the number (its account number or its phone) as rows of
//     CustomerInquiryResponse, none when no customer has it;
//   ServiceStatusRequest: the store's terminals (their Status) as Terminals.
// Anything else is refused.
using System;
using System.Data;
using ValnoLia.Modules.Contract.JalneLor;
using ValnoLia.Service.Contract;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.SalesServices
{
    public static class Seltavo
    {
        public static LowResponseMessage Run(DataSet data)
        {
            var user = ShellData.Session().AccountName;
            var answer = new JalneLorServiceSchema();
            if (data.Tables.Contains("CustomerInquiryRequest") && data.Tables["CustomerInquiryRequest"].Rows.Count > 0)
            {
                var inquiry = data.Tables["CustomerInquiryRequest"].Rows[0];
                Record("CustomerInquiry", inquiry["MobilePhoneNumber"], inquiry["StoreID"], user);
                ShellData.Fill(answer.CustomerInquiryResponse, "SELECT ReturnCode, AccountNumber, UserFirstName, UserLastName, CompanyName, UserPhone1, Amount, walletAmount " +
                    "FROM seltavo_Customers WHERE (@IsAccount = 1 AND AccountNumber = @Number) OR (@IsAccount = 0 AND UserPhone1 = @Number)",
                    "Number", inquiry["MobilePhoneNumber"], "IsAccount", Convert.ToBoolean(inquiry["IsAccountNumber"]) ? 1 : 0);
            }
            else if (data.Tables.Contains("ServiceStatusRequest") && data.Tables["ServiceStatusRequest"].Rows.Count > 0)
            {
                var store = data.Tables["ServiceStatusRequest"].Rows[0]["StoreID"];
                Record("ServiceStatus", null, store, user);
                ShellData.Fill(answer.Terminals, "SELECT Status FROM seltavo_Terminals WHERE StoreID = @StoreID", "StoreID", store);
            }
            else
                throw new NotSupportedException("No SELTAVO request in \"" + data.DataSetName + "\".");
            return ShellData.Answer(answer);
        }

        static void Record(string command, object number, object store, string user)
        {
            Database.Execute("INSERT INTO ext_ServiceCalls (ServiceCode, CommandName, Params, LocationID, UserName) VALUES ('SELTAVO', @CommandName, @Params, @LocationID, @UserName)",
                CommandType.Text, ShellData.Parameters("CommandName", command, "Params", number, "LocationID", store, "UserName", user));
        }
    }
}
