/*
 * Declares the WCF message contract base whose API major and minor version bytes travel as
 * unprotected SOAP headers on derived messages.
 */
using System.ServiceModel;
using System.Net.Security;
using Quavonix.Contract.Logons.Security;

namespace Quavonix.Svc.Api
{
    [MessageContract]
    public class ApiMessage
    {
        [MessageHeader(ProtectionLevel = ProtectionLevel.None)]
        public byte ApiMajorVersion { get; set; }

        [MessageHeader(ProtectionLevel = ProtectionLevel.None)]
        public byte ApiMinorVersion { get; set; }
    }
}
