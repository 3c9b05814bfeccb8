/*
 * Converts between WirelessDocument objects and DataSets by passing through XML in the mapping
 * namespace. MapToDataSet serializes the object with XmlSerializer, replaces its XML declaration
 * with a standalone one, and reads the text into the given set, inferring columns. MapToObject
 * writes the set out as XML and deserializes it as the runtime type of the document passed in,
 * replacing the caller's reference. Both throw ArgumentNullException for a null source or target
 * before any work.
 */
using System;
using System.Text;
using System.Data;
using System.Xml.Serialization;
using System.IO;
using System.Xml;

namespace ValnoLia.Documents.ORMProcessors
{
    internal class ORMMapper
    {
        internal void MapToObject(DataSet ds, ref WirelessDocument doc)
        {
            if (ds == null)
            {
                // The text is passed to the overload that takes a parameter name, so it appears as
                // ParamName rather than as the message.
                throw new ArgumentNullException("Source DataSet has not been initialized!");
            }
            if (doc == null)
            {
                throw new ArgumentNullException("Target object has not been initialized!");
            }
            // The serializer type comes from the incoming doc, so the set must hold XML for
            // exactly that type. The result replaces doc through ref, and if it is not a
            // WirelessDocument the as cast leaves doc null.
            XmlSerializer serializer = new XmlSerializer(doc.GetType(), ORMHelpers.Namespace);
            StringBuilder instanceBuilder = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(instanceBuilder))
            {
                ds.WriteXml(writer);
            }

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(new StringReader(instanceBuilder.ToString()));

            XmlTextReader reader = new XmlTextReader(new StringReader(xmlDoc.InnerXml));
            doc = serializer.Deserialize(reader) as WirelessDocument;
        }

        internal void MapToDataSet(object obj, DataSet ds)
        {
            if (obj == null)
            {
                throw new ArgumentNullException("Source object has not been initialized!");
            }
            if (ds == null)
            {
                throw new ArgumentNullException("Target DataSet has not been initialized!");
            }

            XmlSerializer serializer = new XmlSerializer(obj.GetType(), ORMHelpers.Namespace);
            StringBuilder instanceBuilder = new StringBuilder();

            // No indentation and no newline handling, so no whitespace is added between elements
            // in the serialized text.
            XmlWriterSettings setttings = new XmlWriterSettings();
            setttings.NewLineHandling = NewLineHandling.None;
            setttings.Indent = false;

            using (XmlWriter writer = XmlWriter.Create(instanceBuilder, setttings))
            {
                serializer.Serialize(writer, obj);
            }

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(new StringReader(instanceBuilder.ToString()));

            // replace the original xml declaration
            XmlNode tempEmptyXMLNS = xmlDoc.DocumentElement.PreviousSibling;
            // The writer's own declaration names utf-16, the encoding used for a StringBuilder
            // target. It is removed and replaced with a version 1.0, standalone declaration that
            // names no encoding.
            xmlDoc.RemoveChild(tempEmptyXMLNS);

            XmlDeclaration declaration = xmlDoc.CreateXmlDeclaration("1.0", null, null);
            declaration.Standalone = "yes";
            XmlElement element = xmlDoc.DocumentElement;
            xmlDoc.InsertBefore(declaration, element);
            // Constraint checks are turned off before the load, so inferred rows need not satisfy
            // the typed schema's keys or relations while they are read.
            ds.EnforceConstraints = false;
            XmlTextReader reader = new XmlTextReader(new StringReader(xmlDoc.InnerXml));
            // With normalization off, attribute values and line ends are read as written.
            reader.Normalization = false;
            // The typed schemas declare their tables only: the columns come from the document.
            ds.ReadXml(reader, XmlReadMode.InferSchema);
        }
    }
}
