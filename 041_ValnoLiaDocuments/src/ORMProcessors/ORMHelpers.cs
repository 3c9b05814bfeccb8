/*
 * Shared helpers for the mapping code. One is the fixed XML namespace that ORMMapper and
 * ORMProcessor put on serializers and data sets; the other reads the detail GUID out of serial
 * XML. Stored XML and the code that reads it must agree on this exact namespace string.
 */
using System;
using System.IO;
using System.Xml;

namespace ValnoLia.Documents.ORMProcessors
{
    internal class ORMHelpers
    {
        internal static string Namespace
        {
            get { return "urn:schemas-valnolia-com:mapping-schema"; }
        }

        /// <summary>
        /// Returns Guid.Empty when the tag name appears nowhere in the text; this plain substring
        /// test ignores namespaces and skips parsing.
        /// </summary>
        internal static Guid GetDetailIDFromSerialData(string xmlData)
        {
            string masterTagName = "CommodityDocumentDetailListId";

            if (!xmlData.Contains(masterTagName)) return Guid.Empty;

            Guid retVal = Guid.Empty;

            using (XmlTextReader reader = new XmlTextReader(new StringReader(xmlData)))
            {
                // ReadStartElement moves past any declaration to the root element and steps inside
                // it, so the reader sits on the root's first child.
                reader.Read();
                reader.ReadStartElement();
                if (masterTagName != reader.LocalName)
                {
                    // If the first child is not the tag, the reader searches forward for it in the
                    // mapping namespace; a miss leaves Guid.Empty. Element text that is not a
                    // valid GUID makes the Guid constructor throw FormatException, which is not
                    // caught here.
                    if (reader.ReadToFollowing(masterTagName, ORMHelpers.Namespace))
                    {
                        retVal = new Guid(reader.ReadElementContentAsString(masterTagName, ORMHelpers.Namespace));
                    }
                }
                else
                {
                    // The local name already matched, but ReadElementContentAsString also checks
                    // the namespace and throws XmlException if it differs.
                    retVal = new Guid(reader.ReadElementContentAsString(masterTagName, ORMHelpers.Namespace));
                }
            }
            return retVal;
        }
    }
}
