using System.Runtime.Serialization;

namespace Quavonix.Svc.Api.Faults
{
    /// <summary>
    /// The fault a service sends back for an exception: the correlation id the server log entry
    /// carries too, the service's type name and the message the client may see.
    /// </summary>
    [DataContract]
    public class ServiceFault
    {
        [DataMember]
        public string CorrelationId { get; set; }

        [DataMember]
        public string Service { get; set; }

        [DataMember]
        public string Message { get; set; }
    }
}
