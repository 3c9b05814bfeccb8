/*
 * Deserializes every node that an XPath expression selects from an XML file into a list of T.
 * XPathHelper loads the file, and the outer XML of each match is re-read on its own and passed to
 * one XmlSerializer for T. Nodes the serializer cannot read, such as ones with a different root
 * element, are traced and skipped, so the list can be shorter than the match count or empty.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Diagnostics;

namespace MelreVex.Was.Core
{
    public static class SerializeHelper
    {

        public static List<T> Deserealize<T>(String fileName, String xPathExpression)
        {

            var itemsCache = new List<T>();

            XmlSerializerFactory xsf = new XmlSerializerFactory();
            XmlSerializer NodeSerializer = xsf.CreateSerializer(typeof(T));

            XPathNodeIterator xni = XPathHelper.GetXPathNodeIterator(fileName, xPathExpression);

            while (xni.MoveNext())
            {
                XmlTextReader xtr = new XmlTextReader(new StringReader(xni.Current.OuterXml));

                if (!NodeSerializer.CanDeserialize(xtr))
                {
                    Trace.Write(
                        String.Format("deserealize object type {0} from file {1} by expression {2} - failed. node [{3}] skipped.",
                            typeof(T), fileName, xPathExpression, xni.Current.OuterXml));
                    continue;
                }

                var item = (T)NodeSerializer.Deserialize(xtr);
                itemsCache.Add(item);
            }
            return itemsCache;
        }
    }
}
