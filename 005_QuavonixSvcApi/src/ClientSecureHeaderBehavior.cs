/*
 * An endpoint behavior that, during binding setup, adds each configured header name, qualified by
 * the shared namespace, to the channel's incoming protection requirements. With level None nothing
 * is added. Sign adds each header to the signature parts. EncryptAndSign adds it to both the
 * signature and the encryption parts. The apply and validate hooks do nothing.
 */
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher; 
using System.Xml;
using System.Net.Security;
using System.ServiceModel.Security;

namespace Quavonix.Svc.Api
{
    public class ClientSecureHeaderBehavior : IEndpointBehavior
    {
        public string[] HeaderNames { get; set; }
        public string HeaderNamespace { get; set; }
        public ProtectionLevel HeaderProtectionLevel { get; set; }

        public ClientSecureHeaderBehavior() { }

        public ClientSecureHeaderBehavior(string[] headerNames, string headerNamespace, ProtectionLevel pLevel)
        {
            HeaderNames = headerNames;
            HeaderNamespace = headerNamespace;
            HeaderProtectionLevel = pLevel;
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
            // Takes the protection requirements object already held in the binding parameters, so
            // the headers are added to that shared object rather than to a new one.
            ChannelProtectionRequirements myChannelProtectionRequirements = bindingParameters.Find<ChannelProtectionRequirements>();

            // HeaderNames must be assigned before the endpoint is built, because the parameterless
            // constructor leaves it null.
            for (int i = 0; i < HeaderNames.Length; i++)
            {
                var qualifiedHeaderName = new XmlQualifiedName(HeaderNames[i], HeaderNamespace);

                if (HeaderProtectionLevel != ProtectionLevel.None)
                {
                    myChannelProtectionRequirements.IncomingSignatureParts.ChannelParts.HeaderTypes.Add(qualifiedHeaderName);
                    if (HeaderProtectionLevel == ProtectionLevel.EncryptAndSign)
                    {
                        myChannelProtectionRequirements.IncomingEncryptionParts.ChannelParts.HeaderTypes.Add(qualifiedHeaderName);
                    }
                }
            }
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
        }

        public void ApplyDispatchBehavior(ServiceEndpoint serviceEndpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        public void Validate(ServiceEndpoint serviceEndpoint)
        {
        }
    }
}
