/*
 * Groups a host, user, password and virtual host as one data contract. It is filled either field
 * by field or through the four-argument constructor.
 */
using System.Runtime.Serialization;

namespace ValnoLia.Contract.RabbitMQ
{
    [DataContract]
    public class RebbitMqConnection
    {
        public RebbitMqConnection()
        {
        }

        public RebbitMqConnection(string host, string user, string password, string virtualHost) 
        {
            Host = host;
            User = user;
            Password = password;
            VirtualHost = virtualHost;
        }

        [DataMember]
        public string Host { get; set; }

        [DataMember]
        public string User { get; set; }

        /// <summary>
        /// Password is a DataMember like the other three properties, so it is part of any
        /// serialized instance.
        /// </summary>
        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public string VirtualHost { get; set; }
    }
}
