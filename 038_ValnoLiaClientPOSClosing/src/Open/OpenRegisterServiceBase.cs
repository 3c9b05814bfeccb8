/*
 * Gives every open-register service typed access to the owning screen and its document, and sends
 * the notification raised after a register is opened or reopened. SendNotificationMQ builds one
 * RabbitMQ connection setup from setting keys and sends up to two messages, each only when its
 * external service is installed and active. The first is a register-open alert, which is never
 * sent for REOPEN; the second is an event carrying the action, register, branch and manual count.
 * Any failure while sending is written to the event log and not passed to the caller.
 */
using System;
using ValnoLia.Contract.POSClosing;
using ValnoLia.Contract.RabbitMQ;
using ValnoLia.Documents.UI;
using MelreVex.Wireless.Client;

namespace ValnoLia.Client.POSClosing.Open
{
    class OpenRegisterServiceBase : ServiceBase
    {
        public OpenRegisterScreen Screen
        {
            // Null when the owner control is not an OpenRegisterScreen, in which case reading
            // Document throws.
            get { return OwnerControl as OpenRegisterScreen; }
        }

        public OpenRegisterDocument Document
        {
            get { return Screen.Document; }
        }

        /// <summary>
        /// The action string becomes the event type and part of the OSMS routing key; REOPEN
        /// suppresses the alert message.
        /// </summary>
        public void SendNotificationMQ(string action)
        {
            // Proceso de Notificación a MQ
            RebbitMqConnectConfiguration сonnectConfiguration;
            // Only setting key names are passed for host, user, password and virtual host; no
            // values are read here.
            try
            {
                // Create Instance of Client
                var channel = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<Contract.RabbitMQ.IRabbitMqService>();

                // Configuration to connect to rMq
                сonnectConfiguration = new RebbitMqConnectConfiguration()
                {
                    HostSettingKey = "RabbitHost",
                    UserSettingKey = "RabbitWirelessUser",
                    PasswordSettingKey = "RabbitWirelessPassword",
                    VirtualHostSettingKey = "RabbitWirelessVirtualHost"
                };
                
                // Envía notificación a Servicios de Alerta 
                if (WirelessClient.ApplicationClient.Instance.workingWithExternalServices.isServiceInstalledAndActivated("ALERTINGSERVICE") && action != "REOPEN")
                {
                    // The routing key joins REGISTEROPEN with the session identity, so each sender
                    // publishes under its own key.
                    channel.ServiceOperation(o => o.SendNotification(сonnectConfiguration, new RabbitMqNotification
                    {
                        ExchangeSettingKey = "RabbitWirelessPosExchangeName",
                        RoutingKey = "REGISTEROPEN." + WirelessSystemDomain.CurrentWirelessDomain.SessionManager.OLRIdentity,
                        
                        MessageBody = new RegisterOpenNotification()
                        {
                            StoreId = WirelessClient.ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE,
                            StoreName = WirelessClient.ApplicationClient.Instance.MyPermissionManager.DefaultStoreName,
                            Register = Config.CRRN,
                            User = WirelessClient.ApplicationClient.Instance.UserName,
                            Date = DateTimeOffset.Now
                        }
                    }));
                }
                
                // Envia Notificacion a Servicio de OSMS
                if (WirelessClient.ApplicationClient.Instance.workingWithExternalServices.isServiceInstalledAndActivated("RMQ_OSMS"))
                {
                    // The routing key joins the environment, OSMS, the action and the session
                    // identity with dots; for OPEN it reads environment.OSMS.OPEN.identity. The
                    // time uses a fixed month-day-year pattern and the amount two decimals in
                    // invariant culture, so 1234.5 becomes 1234.50 whatever the machine's locale.
                    channel.ServiceOperation(
                         o => o.SendNotification(сonnectConfiguration, new RabbitMqNotification
                         {
                             ExchangeSettingKey = "RabbitWirelessPosExchangeName",
                             RoutingKey = Client.Common.Properties.GlobalProperties.Environment + ".OSMS." + action  + "." + WirelessSystemDomain.CurrentWirelessDomain.SessionManager.OLRIdentity,
                             MessageBody = new OSMSNotification()
                             {
                                 storeId = WirelessClient.ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE.ToString(),
                                 registerId = Config.CRRN,
                                 batchId = WirelessClient.ApplicationClient.Instance.MyPermissionManager.BranchId.ToString(),
                                 eventType = action,
                                 transactionId = string.Empty,
                                 userId = WirelessClient.ApplicationClient.Instance.UserName,
                                 datetime = DateTime.Now.ToString("MM-dd-yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture),
                                 amount = Document.ManualCount.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)
                             }
                        }));
                }
            }
            catch
            {
                // Only the store, register, user and current time are logged; the exception itself
                // is discarded.
                WirelessClient.ApplicationClient.WriteToEventLog(
                    string.Format("StoreId = {0}, StoreName = {1}, Register = {2}, User = {3}, ",
                        WirelessClient.ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE,
                        WirelessClient.ApplicationClient.Instance.MyPermissionManager.DefaultStoreName,
                        Config.CRRN,
                        WirelessClient.ApplicationClient.Instance.UserName) +
                     string.Format("DateTime = {0}", DateTime.Now)
                );
            }
            // Fin del Proceso de Notificación a MQ
        }
    }
}
