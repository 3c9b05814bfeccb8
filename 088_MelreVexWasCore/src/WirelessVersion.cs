/*
 * Describes an application version record and the service endpoints that belong to it. The data
 * layer builds a WirelessVersionItem through Create and attaches WirelessVersionChannel URLs with
 * SetChannels. On first read, ContractServices turns those URLs into ServiceURI objects, pointing
 * them at the local host when external servers are disabled in configuration. Compare matches a
 * client version string against Value segment by segment. WirelessVersionManager forwards ID
 * lookups to the data layer, and NullWirelessVersionItem is an empty item equal to any other of
 * its type.
 */
using MelreVex.Was.Core.Configuration;
using MelreVex.Was.Core.Dal;
using MelreVex.Wireless.Contract.Security.Messaging;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace MelreVex.Was.Core
{
    public class WirelessVersionChannel
    {
        public WirelessVersionChannel(string url)
        {
            _URL = url;
        }
        #region Properties

        public String URL
        {
            get
            {
                return _URL;
            }
        }


        #endregion
        #region Operators

        /// <summary>
        /// Wraps the URL as given; unlike ContractServices, it does not rewrite the host.
        /// </summary>
        static public explicit operator ServiceURI(WirelessVersionChannel wvc)
        {
            return new ServiceURI(wvc.URL);
        }
        private string _URL;
        #endregion
    }
    public class WirelessVersionItem
    {

        #region Fields
        /// <summary>
        /// Record ID passed to the lookup to fetch the authentication service version instead of a
        /// consumer's own version.
        /// </summary>
        public const Int32 AUTHENTICATION_SERVICE_VERSION = -1;

        private ServiceURI[] _contractServices;
        #endregion
        #region Properties

        internal Int32 Id { get; private set; }
        public String Value { get; private set; }
        public String AuthURL { get; private set; }
        public String Information { get; private set; }
        internal ServiceURI[] ContractServices
        {
            get
            {
                // Computed once under a double-checked lock. Channels set later through
                // SetChannels do not change the cached array, and DisableExternalServers is read
                // only during that first computation.
                if (_contractServices == null)
                    lock (this)
                        if (_contractServices == null)
                            _contractServices = Convert(Channels);
                return _contractServices;
            }
        }
        #endregion

        /// <summary>
        /// Channels is never null here, because the constructor and SetChannels store an empty
        /// array instead; an item without channels yields an empty array.
        /// </summary>
        private static ServiceURI[] Convert(WirelessVersionChannel[] wirelessVersionChannels)
        {
            var results = new List<ServiceURI>(wirelessVersionChannels.Length);
            foreach (var wvc in wirelessVersionChannels)
                results.Add(CreateServiceUri(wvc.URL));

            return results.ToArray();

        }

        private static ServiceURI CreateServiceUri(String uri)
        {
            if (CoreConfiguration.Global.GroupSecurity.SectionAuthenticationService.DisableExternalServers)
            {
                var newHostName = System.Net.Dns.GetHostName();
                return new ServiceURI(SplitUrlToChannelAndHostAndPort.Replace(uri, string.Format("://{0}:", newHostName)));

            }
            return new ServiceURI(uri);
        }

        public WirelessVersionChannel[] Channels
        {
            get;
            private set;
        }
        #region Constructors

        protected WirelessVersionItem()
        {
            Id = 0;
            Information = null;
            Value = null;
            Channels = new WirelessVersionChannel[0];
        }
        #endregion
        #region Methods

        static internal WirelessVersionItem Create(Int32 id, String value, String information, string authUrl)
        {
            return new WirelessVersionItem() { Id = id, Information = information, Value = value , AuthURL = authUrl};
        }
        /// <summary>
        /// Null and empty input both become an empty array. Any other array is stored itself, so
        /// later changes to it show through Channels.
        /// </summary>
        internal void SetChannels(WirelessVersionChannel[] channels)
        {
            if (channels == null || channels.Length == 0)
            {
                Channels = new WirelessVersionChannel[0];
                return;
            }

            Channels = channels;
        }
        /// <summary>
        /// Matches "://" followed by everything up to the next colon, so a host is replaced only
        /// when an explicit port follows it.
        /// </summary>
        static readonly System.Text.RegularExpressions.Regex SplitUrlToChannelAndHostAndPort =
            new System.Text.RegularExpressions.Regex("://[^:]+:", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled);

        /// <summary>
        /// Compares segment by segment across all of this item's segments. versionValue must have
        /// at least ConstDecidingVersionFirstNumbers segments, and if it has fewer segments than
        /// Value the result is false. For example, Value "8.7" matches "8.7.3" but not "8.6.3".
        /// Either string being null or empty gives false.
        /// </summary>
        public bool Compare(string versionValue)
        {
            if (String.IsNullOrEmpty(Value))
                return false;

            if (String.IsNullOrEmpty(versionValue))
                return false;

            var localV = Value.Split(new char[] { ConstVersionSeparator });
            var supportedV = versionValue.Split(new char[] { ConstVersionSeparator });
            if (supportedV.Length < ConstDecidingVersionFirstNumbers || supportedV.Length < localV.Length)
                return false;

            // Segments are compared as strings, so "07" and "7" count as different.
            for (var i = 0; i < localV.Length; i++)
            {
                if (localV[i] != supportedV[i])
                    return false;
            }
            return true;
        }


        /// <summary>
        /// Separator and minimum segment count used by Compare; both are static and shared by every
        /// item.
        /// </summary>
        public static char ConstVersionSeparator = '.';
        public static int ConstDecidingVersionFirstNumbers = 2;




        #endregion
        /// <summary>
        /// Refers to the single NullWirelessVersionItem. Its Value is null, so Compare on it always
        /// returns false.
        /// </summary>
        static public NullWirelessVersionItem Null = NullWirelessVersionItem.NullInstance;
    }

    public class NullWirelessVersionItem : WirelessVersionItem
    {
        private NullWirelessVersionItem()
            : base()
        {

        }

        internal static NullWirelessVersionItem NullInstance = new NullWirelessVersionItem();
        
        #region Methods

        /// <summary>
        /// Equal to any NullWirelessVersionItem, and GetHashCode returns 0 for all of them to stay
        /// consistent with that.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is NullWirelessVersionItem;
        }
        public override int GetHashCode()
        {
            return 0;
        }
        #endregion
    }
}
namespace MelreVex.Was.Core
{
    static internal class WirelessVersionManager
    {

        /// <summary>
        /// Passes the consumer and ID directly to the data layer. AuthenticationServiceVersion
        /// picks its record by passing 0 or AUTHENTICATION_SERVICE_VERSION here.
        /// </summary>
        public static WirelessVersionItem GetWirelessVersionItemByID(WirelessConsumerItem wirelessConsumer, Int32 wirelessVersionItemID)
        {
            return Dal.WirelessVersion.GetWirelessVersionItemByID(wirelessConsumer, wirelessVersionItemID);
        }

    }

}
