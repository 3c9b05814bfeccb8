// Part of the WAS server stand-in (stubs/WasServer): the bill payment network's services (J28), which
// the client reaches over .NET Remoting, not WCF (077 BillPaymentOperation through 116's business
// channel): IEvbeLixService at {Url}/EvbeLixService.rem and IBillPaymentService at
// {Url}/BillPaymentService.rem, the names of the launcher's App.config (EvbeLixServiceUri,
// BillPaymentServiceUri), sent by its HTTP channel (binary formatter) to the web front, which hands
// the ".rem" requests here (Serve). A plain stand-in of the payment processor, not the network: each
// request is recorded (bp_Requests) and answered from what is stored (Database/20b_salesflow.sql's
// bp_* tables: billers, the customers' bills and payments, their ids on the network); a biller added
// is stored; a receipt of a payment not stored is refused. Calls run in the caller's session (the
// RequestCallContextData its channel sends); an unknown session is refused.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Business.Entities.BillPayment;
using MelreVex.Wireless.Contract.Security.Messaging;
using MelreVex.Wireless.Service.Facade.Interfaces;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Sales
{
    public class EvbeLixService : MarshalByRefObject, IEvbeLixService
    {
        const string BillerColumns = "SELECT ID, Name, Type, Industry FROM bp_Billers ";

        public BillEntity[] FindCustomersWithPayments(Customer customer, ref int evbeLixCustomerID)
        {
            BillPayment.Request("FindCustomersWithPayments", customer.CustomerID);
            var id = Database.Fill("SELECT EvbeLixCustomerID FROM bp_Customers WHERE CustomerID = @CustomerID", CommandType.Text,
                ShellData.Parameters("CustomerID", customer.CustomerID)).Tables[0];
            evbeLixCustomerID = id.Rows.Count == 0 ? -1 : Convert.ToInt32(id.Rows[0][0]);
            var payments = Database.Fill("SELECT p.ID, p.BillID, p.CustomerID, p.Amount, p.DueDate, p.Status FROM bp_Payments p JOIN bp_Bills b ON b.ID = p.BillID " +
                "WHERE b.CustomerID = @CustomerID ORDER BY p.DueDate DESC, p.ID DESC", CommandType.Text, ShellData.Parameters("CustomerID", customer.CustomerID)).Tables[0];
            return Database.Fill("SELECT ID, CustomerID, BillerID, AccountNumber, NameOnBill, FriendlyName FROM bp_Bills WHERE CustomerID = @CustomerID ORDER BY ID",
                CommandType.Text, ShellData.Parameters("CustomerID", customer.CustomerID)).Tables[0].Rows.Cast<DataRow>().Select(b => new BillEntity
                {
                    ID = (int)b["ID"], CustomerID = (int)b["CustomerID"], BillerID = (int)b["BillerID"], AccountNumber = b["AccountNumber"] as string,
                    NameOnBill = b["NameOnBill"] as string, FriendlyName = b["FriendlyName"] as string,
                    Payments = payments.Rows.Cast<DataRow>().Where(p => (int)p["BillID"] == (int)b["ID"]).Select(p => new PaymentEntity
                    {
                        ID = (int)p["ID"], BillID = (int)p["BillID"], CustomerID = (int)p["CustomerID"], Amount = (decimal)p["Amount"],
                        DueDate = (DateTime)p["DueDate"], CurrentStatus4View = p["Status"] as string
                    }).ToArray()
                }).ToArray();
        }

        /// <summary>The billers whose name holds the name given; with an account number, those that hold that account.</summary>
        public BillerEntity[] FindBillers(string billerName, string accountNumber)
        {
            BillPayment.Request("FindBillers", billerName + "|" + accountNumber);
            return Billers(BillerColumns + "WHERE Name LIKE CONCAT('%', @Name, '%') AND (@AccountNumber = '' OR EXISTS " +
                "(SELECT 1 FROM bp_Bills WHERE BillerID = bp_Billers.ID AND AccountNumber = @AccountNumber)) ORDER BY Name",
                ShellData.Parameters("Name", billerName ?? "", "AccountNumber", accountNumber ?? ""));
        }

        public BillerEntity AddBiller(string billerName, string address1, string address2, string city, string state, string zip, string primaryPhone, string emailAddress)
        {
            BillPayment.Request("AddBiller", billerName);
            var id = Database.Fill("INSERT INTO bp_Billers (Name, Address1, Address2, City, State, Zip, PrimaryPhone, EmailAddress) " +
                "VALUES (@Name, @Address1, @Address2, @City, @State, @Zip, @PrimaryPhone, @EmailAddress); SELECT LAST_INSERT_ID()", CommandType.Text,
                ShellData.Parameters("Name", billerName, "Address1", address1, "Address2", address2, "City", city, "State", state, "Zip", zip,
                    "PrimaryPhone", primaryPhone, "EmailAddress", emailAddress)).Tables[0].Rows[0][0];
            return GetBiller(Convert.ToInt32(id));
        }

        public BillerEntity GetBiller(int billerID)
        {
            BillPayment.Request("GetBiller", billerID);
            return Billers(BillerColumns + "WHERE ID = @ID", ShellData.Parameters("ID", billerID)).FirstOrDefault();
        }

        static BillerEntity[] Billers(string sql, IDictionary<string, object> parameters)
        {
            return Database.Fill(sql, CommandType.Text, parameters).Tables[0].Rows.Cast<DataRow>().Select(r => new BillerEntity
            {
                ID = (int)r["ID"], Name = (string)r["Name"], Type = (BillerType)Convert.ToInt32(r["Type"]), Industry = r["Industry"] as string
            }).ToArray();
        }
    }

    public class BillPaymentService : MarshalByRefObject, IBillPaymentService
    {
        /// <summary>The stored payment to the biller; a payment the network doesn't hold is refused.</summary>
        public PaymentReceiptInfo GetPaymentReceiptInfo(int paymentID, int billerID)
        {
            BillPayment.Request("GetPaymentReceiptInfo", paymentID + "|" + billerID);
            var found = Database.Fill("SELECT p.ID FROM bp_Payments p JOIN bp_Bills b ON b.ID = p.BillID WHERE p.ID = @PaymentID AND b.BillerID = @BillerID",
                CommandType.Text, ShellData.Parameters("PaymentID", paymentID, "BillerID", billerID)).Tables[0];
            if (found.Rows.Count == 0)
                throw new InvalidOperationException("The payment " + paymentID + " to the biller " + billerID + " is not known.");
            return new PaymentReceiptInfo { PaymentID = paymentID, BillerID = billerID };
        }
    }

    public static class BillPayment
    {
        static readonly IServerChannelSink Sink;

        static BillPayment()
        {
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(EvbeLixService), "EvbeLixService.rem", WellKnownObjectMode.Singleton);
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(BillPaymentService), "BillPaymentService.rem", WellKnownObjectMode.Singleton);
            Sink = ChannelServices.CreateServerChannelSinkChain(new BinaryServerFormatterSinkProvider
            { TypeFilterLevel = System.Runtime.Serialization.Formatters.TypeFilterLevel.Full }, new Receiver());
        }

        /// <summary>
        /// A remoting call of the web front ("{Url}/X.rem", the HTTP channel's request) runs through the
        /// binary formatter's server sink to the service registered under X.rem; false for other requests.
        /// </summary>
        public static bool Serve(HttpListenerContext context)
        {
            if (!context.Request.Url.AbsolutePath.EndsWith(".rem", StringComparison.OrdinalIgnoreCase))
                return false;
            var headers = new TransportHeaders();
            headers[CommonTransportKeys.RequestUri] = context.Request.Url.AbsolutePath;
            headers["Content-Type"] = context.Request.ContentType;
            IMessage responseMessage;
            ITransportHeaders responseHeaders;
            Stream responseStream;
            Sink.ProcessMessage(new ServerChannelSinkStack(), null, headers, context.Request.InputStream, out responseMessage, out responseHeaders, out responseStream);
            context.Response.ContentType = "application/octet-stream";
            responseStream.CopyTo(context.Response.OutputStream);
            return true;
        }

        /// <summary>Enters the caller's session (refused when unknown) and records the request.</summary>
        internal static void Request(string operation, object arguments)
        {
            var context = CallContext.GetData(RequestCallContextData.key_RequestCallContextData) as RequestCallContextData;
            MelreVex.Was.Core.SessionManager.CurrentSessionId = context == null ? Guid.Empty : context.SessionID;
            ShellData.Session();
            Database.Execute("INSERT INTO bp_Requests (SessionID, Operation, Arguments) VALUES (@SessionID, @Operation, @Arguments)", CommandType.Text,
                ShellData.Parameters("SessionID", context.SessionID.ToString(), "Operation", operation, "Arguments", Convert.ToString(arguments)));
        }

        /// <summary>The channel the formatter sink asks to read a request's URI: the URI is the object's.</summary>
        sealed class Receiver : IChannelReceiver
        {
            public object ChannelData { get { return null; } }
            public string ChannelName { get { return "http"; } }
            public int ChannelPriority { get { return 0; } }
            public string[] GetUrlsForUri(string objectURI) { return new[] { objectURI }; }
            public string Parse(string url, out string objectURI) { objectURI = url; return null; }
            public void StartListening(object data) { }
            public void StopListening(object data) { }
        }
    }
}
