/*
 * Wraps one notification for the RabbitMqService operations. It carries a key for the exchange
 * setting, a routing key and an untyped body.
 */
using System.Runtime.Serialization;

namespace ValnoLia.Contract.RabbitMQ
{
    /// <summary>
    /// MessageBody is typed object, so DataContractSerializer can only handle a body whose runtime
    /// type it knows. These eleven KnownType entries name the contracts it accepts.
    /// </summary>
    [DataContract]
    [KnownType(typeof(TransactionNotification))]
    [KnownType(typeof(OrderNotification))]
    [KnownType(typeof(PickUpNotification))]
    [KnownType(typeof(DropNotification))]
    [KnownType(typeof(RegisterCloseNotification))]
    [KnownType(typeof(InventoryCountPostedNotification))]
    [KnownType(typeof(TransactionVoidedNotification))]
    [KnownType(typeof(InventoryStoreTransferOutNotification))]
    [KnownType(typeof(TransactionReturnNotification))]
    [KnownType(typeof(RegisterOpenNotification))]
    [KnownType(typeof(OSMSNotification))]
    public class RabbitMqNotification
    {
        public RabbitMqNotification()
        {
        }

        public RabbitMqNotification(string exchangeSettingKey, string routingKey, object messageBody)
        {
            ExchangeSettingKey = exchangeSettingKey;
            RoutingKey = routingKey;
            MessageBody = messageBody;
        }

        [DataMember]
        public string ExchangeSettingKey { get; set; }

        [DataMember]
        public string RoutingKey { get; set; }

        /// <summary>
        /// A body whose type is not listed above and not otherwise known to the serializer fails to
        /// serialize.
        /// </summary>
        [DataMember]
        public object MessageBody { get; set; }
    }
}
