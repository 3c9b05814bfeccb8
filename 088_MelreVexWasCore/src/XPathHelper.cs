/*
 * Loads an XML file fully into memory and runs an XPath query over it. The file stream is closed
 * before returning, so the returned iterator reads from the in-memory document.
 */
using System;
using System.Xml.XPath;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace MelreVex.Was.Core
{
    class XPathHelper
    {
        public static XPathNodeIterator GetXPathNodeIterator(String fileName, String xPathExpression)
        {
            XPathDocument xpDoc = null;
            //we open the file only for reading. Other clients must be able to access the file.
            using (FileStream fs = new FileStream(fileName , FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // DTDs in the file are processed, but with no resolver set, nothing outside the
                // file is loaded.
                var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Parse, XmlResolver = null };
                using (XmlReader reader = XmlReader.Create(fs, settings))
                {
                    xpDoc = new XPathDocument(reader);
                }
            }
            return xpDoc.CreateNavigator().Select(xPathExpression);
        }
    }
}
