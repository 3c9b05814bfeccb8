using System.Collections.Generic;
using System.Configuration;
using System.Xml;

namespace Quavonix.Svc.Api.Config
{
    /// <summary>
    /// Reads a configuration section listing service instances by address, e.g. the session
    /// managers:
    /// &lt;session.managers&gt;&lt;add address="net.tcp://host:port/SessionManager" /&gt;&lt;/session.managers&gt;.
    /// The section is declared in the .config file with this type as its handler.
    /// </summary>
    public class ServiceInstancesSectionHandler : IConfigurationSectionHandler
    {
        private readonly List<string> _managers = new List<string>();

        /// <summary>The addresses, in the order the section lists them.</summary>
        public IList<string> Managers
        {
            get { return _managers; }
        }

        public object Create(object parent, object configContext, XmlNode section)
        {
            var handler = new ServiceInstancesSectionHandler();
            if (section == null) return handler;

            foreach (XmlNode node in section.ChildNodes)
            {
                if (node.NodeType != XmlNodeType.Element || node.Name != "add") continue;
                var address = node.Attributes != null ? node.Attributes["address"] : null;
                if (address == null || string.IsNullOrEmpty(address.Value))
                    throw new ConfigurationErrorsException("A service instance has no address.", node);
                handler._managers.Add(address.Value);
            }
            return handler;
        }
    }
}
