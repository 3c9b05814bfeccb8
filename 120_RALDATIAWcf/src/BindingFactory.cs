/*
 * Chooses a WCF binding from the scheme of an endpoint address. CreateBinding reads a named
 * wsHttpBinding from the application configuration and picks the name from the scheme.
 * CreateDefBinding builds the binding entirely in code and reads no configuration. Both methods
 * are static and keep no state.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Configuration;
using System.ServiceModel.Configuration;
using System.Net.Security;

namespace RALDATIA.Wcf
{
    /// <summary>
    /// Фабрика биндингов.
    /// </summary>
    public class BindingFactory
    {
        /// <summary>
        /// Configuration names for bindings; of these, CreateBinding looks up only Unsecure and
        /// Secure.
        /// </summary>
        public const String UnsecureKey = "Unsecure";
        public const String SecureKey = "Secure";
        public const String SecureWindowsKey = "SecureWindows";
        public const String SecureCertificateKey = "SecureCertificate";

        /// <summary>
        /// Создать конфигурацию по схеме адреса из файла конфигурации.
        /// </summary>
        /// <returns>Экземпляр конфигурации. </returns>
        public static Binding CreateBinding(Uri uri)
        {
            if (uri.Scheme == Uri.UriSchemeHttps)
                return GetFromConfig(SecureKey);
            else if (uri.Scheme == Uri.UriSchemeHttp)
                return GetFromConfig(UnsecureKey);

            throw new ArgumentException($"Binding is not found for {uri}", nameof(uri));
        }

        static Binding GetFromConfig(String key)
        {
            try
            {
                // The WSHttpBinding string constructor loads the binding of that name from
                // configuration; any failure, including a missing entry, is rethrown as
                // ConfigurationErrorsException with the original as the inner exception.
                return new WSHttpBinding(key);
            }
            catch (Exception ex)
            {
                throw new ConfigurationErrorsException("Binding configuration is not found", ex);
            }
        }

        /// <summary>
        /// Создать конфигурацию по умолчанию. 
        /// </summary>
        /// <returns>Экземпляр конфигурации соединения. </returns>
        public static Binding CreateDefBinding(Uri url)
        {
            // TCP gets no security at all: no transport protection, no client credentials, and
            // neither port sharing nor reliable sessions.
            if (url.Scheme == Uri.UriSchemeNetTcp)
            {
                var result = new NetTcpBinding()
                {
                    Security =
                    {
                        Mode = SecurityMode.None,
                        Message = { ClientCredentialType = MessageCredentialType.None },
                        Transport =
                        {
                            ProtectionLevel = ProtectionLevel.None,
                            ClientCredentialType = TcpClientCredentialType.None
                        }
                    },
                    PortSharingEnabled = false,
                    ReliableSession = { Enabled = false }
                };
                return result;
            }
            else if (url.Scheme == Uri.UriSchemeHttp || url.Scheme == Uri.UriSchemeHttps)
            {
                // HTTPS gets transport security and plain HTTP none; 1024*1024*1024 =
                // 1,073,741,824 bytes is the largest message the binding accepts.
                return new WSHttpBinding(url.Scheme == Uri.UriSchemeHttps ? SecurityMode.Transport : SecurityMode.None)
                {
                    MaxReceivedMessageSize = 1024 * 1024 * 1024 //1GB
                };
            }

            // Every scheme not handled above, such as net.pipe, falls through to a named-pipe
            // binding with its defaults.
            return new NetNamedPipeBinding();
        }
    }
}
