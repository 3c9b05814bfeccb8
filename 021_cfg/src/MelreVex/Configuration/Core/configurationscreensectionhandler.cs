/*
 * Section handler called by System.Configuration. It builds the shared explorer config, takes the
 * local file path from the section, and returns the shared instance.
 */
using System.Configuration ;
using System.Xml ;
using MelreVex.Configuration.Core.Helpers ;
using MelreVex.Configuration.Core.UIP;

namespace MelreVex.Configuration.Core
{
	public class ConfigurationScreenSectionHandler : IConfigurationSectionHandler
	{
		#region IConfigurationSectionHandler Members

		object IConfigurationSectionHandler.Create(object parent, object configContext, XmlNode section)
		{
            ConfigurationExplorerConfig.Configure(section.OuterXml);
            // A missing LocalConfigurationFileName yields an empty string, which makes
            // LocalFilePath search its default folders.
            ConfigurationExplorerConfig.LocalFilePath = GetLocalFilePath(section);
			return ConfigurationExplorerConfig.Instance;
		}
		#endregion

        private string GetLocalFilePath(XmlNode section)
        {
            return XmlHelper.GetChildNodeText(section, "LocalConfigurationFileName");
        }

	}

}
