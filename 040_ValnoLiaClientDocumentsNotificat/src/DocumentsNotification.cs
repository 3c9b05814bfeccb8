/*
 * Sends an order notification through a wireless service client to a message broker, but only when
 * the alerting service is installed and activated and the store's settings list this document's
 * type. Send checks that first, then builds a routing key from the document type, vendor
 * reference, carrier identifier and session identity, and sends it with an OrderNotification body.
 * The connection configuration holds setting key names, not connection values.
 */
using DaldeNo.Api;
using ValnoLia.Client.Helpers;
using ValnoLia.Contract.RabbitMQ;
using ValnoLia.Documents.Processes;
using ValnoLia.Documents.Processes.PurchaseOrder;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using WirelessClient;

namespace ValnoLia.Client.Documents.Notification
{
    public class DocumentsNotification
    {
        private const string _RabbitMqServiceCode = "ALERTINGSERVICE";
        public static void Send(CommodityWirelessDocument document)
        {
            var storeId = ApplicationClient.GetCurrentStoreIdentity();
            var documentType = (DocumentTypes)document.DocumentTypeID;
            // Returns before any service client is obtained or any lookup is done.
            if (!IsCanSendNotificationToRabbitMq(storeId, documentType)) return;

            var server = MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IRabbitMqService>();
            // A missing carrier setting becomes an empty string, because Regex.Replace throws on
            // null input.
            var carrierIdentifier = ApplicationClient.Instance.workingWithExternalServices.GetByStore("CarrierIdentifier", "CarrierName", storeId) ?? "";
            var vendorReference = VendorHelper.GetBusinessAddressBookItem(document.SenderCode)?.ReferenceNum;
            // All whitespace is removed from the carrier and it is upper-cased, so "Fast Ship Co"
            // becomes "FASTSHIPCO". A null vendor reference or empty carrier leaves an empty
            // segment, which gives two adjacent dots.
            var routingKey = $"ORD.{documentType.ToString().ToUpper()}.{vendorReference}.{Regex.Replace(carrierIdentifier, @"\s+", "").ToUpper()}.{MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.OLRIdentity}";
            RebbitMqConnectConfiguration ñonnectConfiguration = GetWirelessRebbitMqConnectConfiguration();
            server.ServiceOperation(o =>
            {
                o.SendNotification(ñonnectConfiguration, new RabbitMqNotification
                {
                    ExchangeSettingKey = "RabbitWirelessOrderExchangeName",
                    RoutingKey = routingKey,
                    MessageBody = new OrderNotification
                    {
                        CompanyId = MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.OLRIdentity,
                        VendorReference = vendorReference,
                        StoreId = storeId,
                        ReferenceNumber = document.ReferenceNumber,
                        OrderId = document.DocumentNumber,
                        DocumentType = documentType.ToString(),
                        UserName = ApplicationClient.Instance.UserName,
                        Date = DateTimeOffset.Now
                    }
                });
            });
        }

        /// <summary>
        /// Only key names are set here; the receiving service resolves them to host, credentials
        /// and virtual host.
        /// </summary>
        private static RebbitMqConnectConfiguration GetWirelessRebbitMqConnectConfiguration()
        {
            return new RebbitMqConnectConfiguration
            {
                HostSettingKey = "RabbitHost",
                UserSettingKey = "RabbitWirelessUser",
                PasswordSettingKey = "RabbitWirelessPassword",
                VirtualHostSettingKey = "RabbitWirelessVirtualHost"
            };
        }

        private static bool IsCanSendNotificationToRabbitMq(int storeId, DocumentTypes documentType)
        {
            var service = ApplicationClient.Instance.workingWithExternalServices;
            if (!service.isServiceInstalledAndActivated(_RabbitMqServiceCode)) return false;

            var storeSettingStr = service.GetByStore(_RabbitMqServiceCode, "OrdersExportDocumentTypes", storeId);

            // The setting is a semicolon-separated list of type names, parsed case-insensitively.
            // An unknown name or an empty entry, such as one left by a trailing semicolon, makes
            // Enum.Parse throw.
            var orderDocumentsExportTypes = storeSettingStr?.Trim()
                .Split(';')
                .Select(z => (DocumentTypes)Enum.Parse(typeof(DocumentTypes), z.Trim(), true))
                .ToArray();
            // The list is null only when the store has no such setting.
            if (orderDocumentsExportTypes == null) return false;

            return orderDocumentsExportTypes.Contains(documentType);
        }
    }
}
