using System;
using System.IO;

using MelreVex.Wireless.Client;
using WW.Common.Data;

namespace ValnoLia.Client.CreditChecks
{
    /// <summary>
    /// Server work of the credit checks: saves the customer of a check or activation as a system
    /// customer.
    /// </summary>
    public class CreditChecksManager
    {
        private const string CustomersTable = "customers";
        private const string CustomerKey = "customerID";
        private const string CheckSitesTable = "CheckSites";

        /// <summary>
        /// Updates the system customer with the customer's ID, or inserts a new one when the ID is
        /// not set, and returns the saved row as the server holds it (null when the server has no
        /// such row).
        /// </summary>
        public WirelessDataSet.customersRow CreateUpdateCustomer(Customer customer)
        {
            int customerID = customer.ID;

            if (customerID > 0)
            {
                wscommon.UpdateMessage message = new wscommon.UpdateMessage(CustomersTable);
                SetCustomerParameters(message, customer);
                message.Where = CustomerKey + "=" + customerID;
                Send(message);
            }
            else
            {
                wscommon.InsertMessage message = new wscommon.InsertMessage(CustomersTable, CustomerKey);
                message.PrimaryKeyIncreament = true;
                message.ReturnType = wscommon.ReturnType.INSERTED;
                SetCustomerParameters(message, customer);
                customerID = Convert.ToInt32(Send(message).Data);
            }

            return LoadCustomer(customerID);
        }

        /// <summary>
        /// The customer's columns; empty values are stored as database nulls, and the account
        /// type defaults to a personal account ("P").
        /// </summary>
        private static void SetCustomerParameters(wscommon.RequestMessage message, Customer customer)
        {
            message.setParameter("AccountType", string.IsNullOrEmpty(customer.AccountType) ? "P" : customer.AccountType);
            message.setParameter("FirstName", ValueOrNull(customer.FirstName));
            message.setParameter("MI", ValueOrNull(customer.MiddleName));
            message.setParameter("LastName", ValueOrNull(customer.LastName));
            message.setParameter("CompanyName", ValueOrNull(customer.CompanyName));
            message.setParameter("PrimaryPhone", ValueOrNull(customer.HomePhone));
            message.setParameter("WorkPhone", ValueOrNull(customer.BusinessPhone));
            message.setParameter("Email", ValueOrNull(customer.Email));
            message.setParameter("SSN", ValueOrNull(customer.SSN));
            message.setParameter("Password", ValueOrNull(customer.Password));
            message.setParameter("AddressStreetOne", ValueOrNull(customer.AddressLine1));
            message.setParameter("AddressStreetTwo", ValueOrNull(customer.AddressLine2));
            message.setParameter("AddressCity", ValueOrNull(customer.City));
            message.setParameter("AddressState", ValueOrNull(customer.State));
            message.setParameter("AddressZip", ValueOrNull(customer.Zip));
        }

        private static string ValueOrNull(string value)
        {
            return string.IsNullOrEmpty(value) ? "DB_NULL" : value.Trim();
        }

        /// <summary>
        /// The credit check sites as the server lists them, in a data set whose "CheckSites" table
        /// holds one row per site (ID, Name).
        /// </summary>
        public static System.Data.DataSet GetCreditCheckListStatic()
        {
            wscommon.SelectMessage message = new wscommon.SelectMessage(CheckSitesTable);
            wscommon.ResponseMessage response = Send(message);

            System.Data.DataSet ds = new System.Data.DataSet();
            ds.ReadXml(new StringReader(response.Data));
            if (ds.Tables.Count > 0 && !ds.Tables.Contains(CheckSitesTable))
                ds.Tables[0].TableName = CheckSitesTable;
            return ds;
        }

        /// <summary>
        /// The customers row with the given key, read from the server.
        /// </summary>
        private static WirelessDataSet.customersRow LoadCustomer(int customerID)
        {
            wscommon.SelectMessage message = new wscommon.SelectMessage(CustomersTable);
            message.Where = CustomerKey + "=" + customerID;

            wscommon.ResponseMessage response = Send(message);

            WirelessDataSet ds = new WirelessDataSet();
            ds.ReadXml(new StringReader(response.Data));

            return ds.customers.Count > 0 ? ds.customers[0] : null;
        }

        /// <summary>
        /// Sends the request and returns the server's response; a failed request throws with the
        /// server's status details.
        /// </summary>
        private static wscommon.ResponseMessage Send(wscommon.RequestMessage message)
        {
            wscommon.ResponseMessage response = wscommon.ResponseMessage.RestoreObject(TransportFacade.CallSendToServer(message.ToString()));
            if (response.Status != wscommon.ResponseMessage.OperationSucceeded)
            {
                throw new InvalidOperationException(response.StatusDetails);
            }
            return response;
        }
    }
}
