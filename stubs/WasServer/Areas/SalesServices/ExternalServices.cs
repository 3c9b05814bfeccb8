// Part of the WAS server stand-in (stubs/WasServer): the outside services' settings by store and
// the store system's message bus.
//   The carriers' custom command "LoadExternalServiceProperties" (IServicePlanManager, Areas/Carriers
//     hands it here; 072 WorkingWithExternalServices.GetByStore): a service's properties for the
//     request's store (ww_ExternalServiceStoreProperties, Database/25_salesservices.sql), then the
//     company's (ww_ExternalServiceProperties) that the store doesn't set, as table ExtServiceProperties.
//   "BillPaymentGetSettingsCommand" (DoProcess 65855177, 025's FrmWizard.GetServiceProvider and
//     077's RepairModuleForm): the service (ww_ExternalServices) and its properties for the
//     request's store, the same way; an unknown code answers no service row.
//   IRabbitMqService: no message broker stands behind it; a notification is recorded in
//     rabbit_Notifications (exchange, routing key, the message as sent) and not passed on.
//     SuccessfulTransactionCheckout (asked only by 077 CashRegisterTender.SendNotificationToRabbitMq,
//     which nothing calls) is refused.
//   Entity query "BusinessAddressBookItem" (092 VendorHelper, for a posted order's vendor): the
//     business address book's entries (the one of the query's BAN), BAN and ReferenceNum.
using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using BusinessBase;
using MelreVex.Wireless.Service;
using ValnoLia.Client.Helpers.ClientService;
using ValnoLia.Contract.RabbitMQ;
using ValnoLia.Service.Contract;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.SalesServices
{
    public static class ExternalServices
    {
        public static DataSet Properties(DataSet data)
        {
            var row = data.Tables["parameters"].Rows[0];
            var table = ShellData.Table("ExtServiceProperties",
                "SELECT PropertyName, PropertyValue FROM ww_ExternalServiceStoreProperties WHERE ServiceCode = @ServiceCode AND LocationID = @LocationID " +
                "UNION ALL SELECT PropertyName, PropertyValue FROM ww_ExternalServiceProperties c WHERE ServiceCode = @ServiceCode AND NOT EXISTS " +
                "(SELECT 1 FROM ww_ExternalServiceStoreProperties s WHERE s.ServiceCode = c.ServiceCode AND s.LocationID = @LocationID AND s.PropertyName = c.PropertyName)",
                ShellData.Parameters("ServiceCode", row["ServiceCode"], "LocationID", row["LocationID"]));
            var result = new DataSet();
            result.Tables.Add(table);
            return result;
        }

        public static LowResponseMessage Settings(DataSet request)
        {
            var row = request.Tables["Request"].Rows[0];
            var answer = new ValnoLia.Modules.Contract.BillPayment.ExtServiceSettings();
            answer.ExtService.Merge(ShellData.Table("ExtService", "SELECT Code AS ServiceCode, Title, Installed, Active, ServiceIcon AS Image FROM ww_ExternalServices WHERE Code = @Code",
                ShellData.Parameters("Code", row["ServiceCode"])));
            var parameters = new DataSet();
            parameters.Tables.Add(request.Tables["Request"].Copy());
            parameters.Tables[0].TableName = "parameters";
            answer.ExtServiceProperties.Merge(Properties(parameters).Tables[0]);
            return ShellData.Answer(answer);
        }

        [EntityQuery("BusinessAddressBookItem")]
        public static ServiceMessage AddressBook(ServiceMessage query)
        {
            return ShellData.Entities("BusinessAddressBookItem", typeof(BusinessAddressBookItem), Database.Fill(
                "SELECT BAN, ReferenceNum FROM BusinessAddressBook WHERE @BAN IS NULL OR BAN = @BAN ORDER BY BAN", CommandType.Text,
                ShellData.Parameters("BAN", (query.GetValue("BusinessAddressBookItem") as Entity)?.GetValue("BAN"))).Tables[0]);
        }
    }

    public class RabbitMqService : IRabbitMqService
    {
        public void SendNotification(RebbitMqConnectConfiguration rebbitMqConnectConfiguration, RabbitMqNotification rabbitMqNotification)
        {
            ShellData.Session();
            var message = new StringWriter();
            using (var xml = System.Xml.XmlWriter.Create(message))
                new DataContractSerializer(typeof(RabbitMqNotification)).WriteObject(xml, rabbitMqNotification);
            Database.Execute("INSERT INTO rabbit_Notifications (ExchangeSettingKey, RoutingKey, Message) VALUES (@ExchangeSettingKey, @RoutingKey, @Message)", CommandType.Text,
                ShellData.Parameters("ExchangeSettingKey", rabbitMqNotification.ExchangeSettingKey, "RoutingKey", rabbitMqNotification.RoutingKey, "Message", message.ToString()));
        }

        public bool SuccessfulTransactionCheckout(int transactionId)
        {
            throw new NotSupportedException("No message broker stands behind this host.");
        }

        public void SendNotificationWithDefaultConnection(RabbitMqNotification rabbitMqNotification)
        {
            SendNotification(null, rabbitMqNotification);
        }
    }
}
