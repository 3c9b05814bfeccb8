/*
 * Holds four setting-key strings that mirror the host, user, password and virtual host members of
 * RebbitMqConnection. IRabbitMqService.SendNotification takes it as its first argument.
 */
using System.Runtime.Serialization;

namespace ValnoLia.Contract.RabbitMQ
{
    [DataContract]
    public class RebbitMqConnectConfiguration
    {
        public RebbitMqConnectConfiguration()
        {
        }

        /// <summary>
        /// The four keys are stored exactly as passed, and none of them is checked for null or
        /// empty.
        /// </summary>
        public RebbitMqConnectConfiguration(string hostSettingKey, string userSettingKey, string passwordSettingKey, string virtualHostSettingKey) 
        {
            HostSettingKey = hostSettingKey;
            UserSettingKey = userSettingKey;
            PasswordSettingKey = passwordSettingKey;
            VirtualHostSettingKey = virtualHostSettingKey;
        }

        [DataMember]
        public string HostSettingKey { get; set; }

        [DataMember]
        public string UserSettingKey { get; set; }

        [DataMember]
        public string PasswordSettingKey { get; set; }

        [DataMember]
        public string VirtualHostSettingKey { get; set; }
    }
}
