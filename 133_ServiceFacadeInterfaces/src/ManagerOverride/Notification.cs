using System.Runtime.Serialization;

namespace Service.Facade.Interfaces.ManagerOverride
{
    /// <summary>
    /// What is published to a manager: the approval request with who sends it, from which store,
    /// the channel the answer comes back on and the sender's access token.
    /// </summary>
    [DataContract]
    public class Notification
    {
        [DataMember]
        public ApprovalMassage ApprovalMassage { get; set; }

        /// <summary>The channel the decision is read back from.</summary>
        [DataMember]
        public string Channel { get; set; }

        [DataMember]
        public string OlrIdentity { get; set; }

        /// <summary>The employee's note to the manager.</summary>
        [DataMember]
        public string Comment { get; set; }

        /// <summary>The employee's first and last name.</summary>
        [DataMember]
        public string Employe { get; set; }

        [DataMember]
        public string StoreName { get; set; }

        /// <summary>The employee's access token.</summary>
        [DataMember]
        public string Token { get; set; }

        /// <summary>The user ID of the manager asked for approval.</summary>
        [DataMember]
        public int ManagerId { get; set; }
    }
}
