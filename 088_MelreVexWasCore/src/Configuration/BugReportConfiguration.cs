using System.Configuration;
namespace MelreVex.Was.Core.Configuration
{
    /// <summary>
    /// BugReport配置
    /// </summary>
    public class BugReportConfiguration:ConfigurationSection
    {
        /// <summary>
        /// 配置节名称
        /// </summary>
        public const string key_SectionName = "valnolia.bugreport";

        /// <summary>
        /// BugRepor服务端url
        /// </summary>
        [ConfigurationProperty(key_URL)]
        public string URL 
        { 
            get
            {
                // None of these properties is marked required and none has a default, so a missing
                // attribute reads as null; callers must check before use.
                return (string)base[key_URL];
            } 
        }
        /// <summary>
        /// Exception url key
        /// </summary>
        private const string key_URL = "url";

        /// <summary>
        /// 应用程序标识
        /// </summary>
        [ConfigurationProperty(key_Application)]
        public string Application 
        { 
            get
            {
                return (string)base[key_Application];
            } 
        }
     
        /// <summary>
        /// Exception Application key
        /// </summary>
        private const string key_Application = "application";

        /// <summary>
        /// 应用程序名称
        /// </summary>
        [ConfigurationProperty(key_Product)]
        public string Product 
        {
            get
            {
                return (string)base[key_Product];
            }
        }
        
        /// <summary>
        /// Exception Product key
        /// </summary>
        private const string key_Product = "product";

        /// <summary>
        /// ClientID Key
        /// </summary>
        [ConfigurationProperty(key_ClientID)]
        public string ClientID
        {
            get
            {
                return (string)base[key_ClientID];
            }
        }
        /// <summary>
        /// Exception Client ID Key
        /// </summary>
        private const string key_ClientID = "clientID";

        /// <summary>
        /// Version Key
        /// </summary>
        [ConfigurationProperty(key_Version)]
        public string Version
        {
            get
            {
                return (string)base[key_Version];
            }
        }
        /// <summary>
        /// Exception Version key
        /// </summary>
        private const string key_Version = "version";
    }
}
