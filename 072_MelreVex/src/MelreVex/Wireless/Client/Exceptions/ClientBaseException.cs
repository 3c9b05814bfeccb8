using System;

using MelreVex.Wireless.Client.Dialogs;

namespace MelreVex.Wireless.Client.Exceptions
{
    /// <summary>
    /// 客户端连接失败异常
    /// </summary>
    public class ConnectionFailException : ApplicationException
    {
        /// <summary>
        /// Fixed message. No inner exception is kept.
        /// </summary>
        public ConnectionFailException()
            : base("connection fail")
        { }
    }

    /// <summary>
    /// 服务不可用异常
    /// </summary>
    public class ServiceUnavailableException : MelreVex.Wireless.WirelessException
    {
        /// <summary>
        /// WirelessSystemDomain shows the business-server-unavailable message for this type.
        /// </summary>
        public ServiceUnavailableException()
            : base("Service unavailable")
        { }
    }
}
