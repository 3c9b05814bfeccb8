/*
 * Static helpers that read a node's attribute or its first child of a given name as text,
 * returning an empty string when it is absent.
 */
using System.Xml;

namespace MelreVex.Configuration.Core.Helpers
{
	public class XmlHelper
	{
		private XmlHelper() {}

		#region Public Static Methods
		public static string GetXmlAttribute(XmlNode srcNode, string attributeName)
		{
			// The name goes into the XPath unescaped, so it must be a plain XML name; a missing
			// attribute and an empty one both yield an empty string.
			XmlNode attrNode = srcNode.SelectSingleNode(string.Format("./@{0}", attributeName));
			if (attrNode != null)
			{
				return attrNode.InnerText;
			}
			return string.Empty;
		}

        public static string GetChildNodeText(XmlNode srcNode, string childNodeName)
        {
            XmlNode childNode = srcNode.SelectSingleNode(string.Format("./{0}", childNodeName));
            if (childNode != null)
            {
                return childNode.InnerText;
            }
            return string.Empty;
        }
		#endregion

	}
}
