using System.Runtime.Serialization;

namespace Service.Facade.Interfaces.ManagerOverride
{
    /// <summary>
    /// An approval request with the token (channel) it is answered on.
    /// </summary>
    [DataContract]
    public class ApprovalMassage
    {
        [DataMember]
        public string Token { get; set; }

        [DataMember]
        public ApprovalRequest Request { get; set; }
    }
}
