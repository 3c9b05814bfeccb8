using System.ServiceModel;

namespace MelreVex.Wireless.Service.Facade.Interfaces
{
    /// <summary>
    /// Server contract that sends an e-mail (a receipt, contracts) from the server's mail account.
    /// </summary>
    [ServiceContract()]
    public interface IEmailSenderService
    {
        [OperationContract()]
        void SendEmail(EmailData email);
    }
}
