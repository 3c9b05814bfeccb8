// Part of the WAS server stand-in (stubs/WasServer): the similar customers, DoProcess DB7E976D that
// 102's SimilarCustomerManager asks before a customer is made for a TIO payment (J35), a credit
// check or an activation: the customers (Database/21_customers.sql) of the request's account type in
// the allowed stores (Interface.AllowedStores, store IDs with a trailing comma; a customer of no
// store is every store's) that share its last name, company, phone, e-mail, SSN or driver's
// licence, as table Customers. DAC Accounts.CustomerBalance: the balance of the customer the
// register takes (its sales less its payments in CustomerTransactions).
using System;
using System.Data;
using ValnoLia.Service.Contract;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.SalesServices
{
    public static class SimilarCustomers
    {
        [DoProcess("DB7E976D-707E-4663-AD95-CF7243386717")]
        public static LowResponseMessage Run(LowRequestMessage request)
        {
            ShellData.Session();
            var data = request.RequestData;
            var c = data.Tables["Customers"].Rows[0];
            var p = ShellData.Parameters("Stores", Convert.ToString(data.Tables["Interface"].Rows[0]["AllowedStores"]), "AccountType", c["AccountType"],
                "LastName", c["LastName"], "Company", c["CompanyName"], "Phone", c["PrimaryPhone"], "Email", c["Email"], "SSN", c["SSN"], "License", c["DriverLicenseNumber"]);
            var answer = new DataSet(data.DataSetName);
            answer.Tables.Add(ShellData.Table("Customers",
                "SELECT CustomerID, FirstName, MI, LastName, CompanyName, SSN, PrimaryPhone, WorkPhone, Fax, Email, AccountType, DriverLicenseNumber, " +
                "DriverLicenseState, DOB, AddressStreetOne, AddressStreetTwo, AddressCity, AddressState, AddressZip FROM customers " +
                "WHERE (LocationID IS NULL OR FIND_IN_SET(LocationID, @Stores)) AND AccountType = IFNULL(@AccountType, 'P') AND (" +
                "IFNULL(@LastName, '') <> '' AND LastName = @LastName OR IFNULL(@Company, '') <> '' AND CompanyName = @Company OR " +
                "IFNULL(@Phone, '') <> '' AND PrimaryPhone = @Phone OR IFNULL(@Email, '') <> '' AND Email = @Email OR " +
                "IFNULL(@SSN, '') <> '' AND SSN = @SSN OR IFNULL(@License, '') <> '' AND DriverLicenseNumber = @License) ORDER BY LastName, FirstName", p));
            return ShellData.Answer(answer);
        }

        [Dac("Accounts.CustomerBalance")]
        public static object Balance(object param)
        {
            var value = Database.Fill("SELECT SUM(TotalSale - TotalPayment) FROM CustomerTransactions WHERE CustomerID = @CustomerID", CommandType.Text,
                ShellData.Parameters("CustomerID", Convert.ToInt32(param))).Tables[0].Rows[0][0];
            return value is DBNull ? 0m : Convert.ToDecimal(value);
        }
    }
}
