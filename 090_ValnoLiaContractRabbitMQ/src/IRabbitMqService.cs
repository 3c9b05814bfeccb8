/*
 * Declares a WCF service contract with three operations. Two send a RabbitMqNotification, one with
 * a caller-supplied RebbitMqConnectConfiguration and one without, and the third answers a bool for
 * a transaction id.
 */
using System.ServiceModel;

namespace ValnoLia.Contract.RabbitMQ
{
    [ServiceContract]
    public interface IRabbitMqService
    {
        [OperationContract]
        void SendNotification(RebbitMqConnectConfiguration rebbitMqConnectConfiguration, RabbitMqNotification rabbitMqNotification);

        [OperationContract]
        bool SuccessfulTransactionCheckout(int transactionId);

        [OperationContract]
        void SendNotificationWithDefaultConnection(RabbitMqNotification rabbitMqNotification);
    }
}
