/*
 * Reads attribute values from XML nodes, with a static method only; the private constructor stops
 * instances from being created.
 */
using System.Xml;

namespace MelreVex.Wireless.Client
{
    public class XmlHelper
    {
        private XmlHelper()
        {
        }

        public static string GetXmlAttribute(XmlNode node, string attributeName)
        {
            // The name goes into the XPath "./@name" as it is, so it must be a valid attribute
            // name; a missing attribute gives string.Empty and never null.
            XmlNode node2 = node.SelectSingleNode(string.Format("./@{0}", attributeName));
            if (node2 == null)
            {
                return string.Empty;
            }
            return node2.InnerText;
        }
    }
}
