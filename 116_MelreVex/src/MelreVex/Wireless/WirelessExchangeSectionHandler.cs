/*
 * Reads the wireless.exchange configuration section into an AvailableChannels collection of
 * channel descriptors. The configuration system calls Create, which returns a new handler holding
 * the parsed collection. AvailableChannels.Global later fetches that handler by key_SectionName
 * and copies its descriptors into the process-wide instance.
 */
using MelreVex.Wireless.Security.Client;
using System;
using System.Configuration;
using System.Xml;

namespace MelreVex.Wireless
{
    public class WirelessExchangeSectionHandler : IConfigurationSectionHandler
    {
        public const string key_SectionName = "wireless.exchange";
        private AvailableChannels _availableChannels = null;
        #region IConfigurationSectionHandler Members

        /// <summary>
        /// Always returns a new handler, even for a missing section, in which case its collection
        /// is empty. Parent and configContext are ignored, so nothing is inherited from a parent
        /// configuration.
        /// </summary>
        object IConfigurationSectionHandler.Create(object parent, object configContext, XmlNode section)
        {
            WirelessExchangeSectionHandler sectionHandler = new WirelessExchangeSectionHandler();
            sectionHandler._availableChannels = new AvailableChannels();
            if (section != null)
            {
                XmlNode availableChannels = section.SelectSingleNode("./availableChannels");
                if (availableChannels != null)
                {
                    // Expects an availableChannels element directly under the section, with
                    // channel children carrying ref and type attributes. Entries with a missing or
                    // blank ref or type are skipped silently. Both values are trimmed, so ref="
                    // tcp " is stored as "tcp", and a repeated ref replaces the earlier entry.
                    XmlNodeList channelList = availableChannels.SelectNodes("./channel");
                    if (channelList != null)
                    {
                        foreach (XmlNode serveEntry in channelList)
                        {
                            XmlNode refNode = serveEntry.SelectSingleNode("./@ref");
                            if (refNode != null && refNode.InnerText != null && refNode.InnerText.Trim().Length != 0)
                            {
                                XmlNode typeNode = serveEntry.SelectSingleNode("./@type");
                                if (typeNode != null && typeNode.InnerText != null && typeNode.InnerText.Trim().Length != 0)
                                {
                                    ChannelDescriptor channelDescriptor = new ChannelDescriptor(refNode.InnerText.Trim(), typeNode.InnerText.Trim());
                                    sectionHandler._availableChannels.Add(channelDescriptor);
                                }
                            }
                        }
                    }
                }
            }

            return sectionHandler;
        }

        public AvailableChannels AvailableRemotingChannels 
        {
            get { return _availableChannels; }
        }

        #endregion
    }
}
