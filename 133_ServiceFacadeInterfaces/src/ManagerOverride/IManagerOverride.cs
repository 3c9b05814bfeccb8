using System.ServiceModel;

namespace Service.Facade.Interfaces.ManagerOverride
{
    /// <summary>
    /// Server contract for a manager's approval of postponed coupons: the register publishes a
    /// request to the chosen manager, then polls for the decision on the request's channel.
    /// </summary>
    [ServiceContract()]
    public interface IManagerOverride
    {
        /// <summary>
        /// Sends the approval request to the manager named in the notification.
        /// </summary>
        [OperationContract()]
        void PublishMessage(Notification notification);

        /// <summary>
        /// The manager's decision for the request sent on that channel; null while none has
        /// been made.
        /// </summary>
        [OperationContract()]
        ResponseMessage ResponseMessage(string channel);
    }
}
