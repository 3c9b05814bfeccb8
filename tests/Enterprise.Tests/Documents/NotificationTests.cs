using System;
using ValnoLia.Client.Documents.Notification;
using ValnoLia.Documents;
using ValnoLia.Documents.Processes;
using ValnoLia.Documents.Processes.PurchaseOrder;
using WirelessClient;
using WW.Common.Data;
using Xunit;

namespace Enterprise.Tests.Documents
{
    // J75: a saved order is announced to the store system only where the alerting service is
    // installed and active; then the store's list of document types to export is asked of the
    // server, and with none reachable that call fails.
    public class NotificationTests
    {
        [Fact]
        public void SendsOnlyWhereTheAlertingServiceIsActive()
        {
            Server.LoggedOn.Off();
            ApplicationClient.dataset = ApplicationClient.dataset ?? new WirelessDataSet();
            ApplicationClient.Instance.workingWithExternalServices = new WorkingWithExternalServices(ApplicationClient.dataset);
            var order = (CommodityWirelessDocument)DocumentFactory.NewPurchaseOrder(DocumentTypes.Ordering, 1, DateTime.Now);

            DocumentsNotification.Send(order);

            var services = ApplicationClient.dataset.ww_ExternalServices;
            var alerting = services.NewRow();
            alerting[services.CodeColumn] = "ALERTINGSERVICE";
            alerting[services.InstalledColumn] = "Y";
            alerting[services.ActiveColumn] = "Y";
            services.Rows.Add(alerting);
            try
            {
                var failure = Assert.ThrowsAny<Exception>(() => DocumentsNotification.Send(order));
                Assert.Contains("EndpointAddress has unsupported URI scheme", (failure.InnerException ?? failure).Message);
            }
            finally
            {
                services.Rows.Remove(alerting);
            }
        }
    }
}
