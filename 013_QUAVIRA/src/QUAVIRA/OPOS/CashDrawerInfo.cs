/*
 * Reads and edits one cash drawer's entry in the POS equipment XML document that the base class
 * supplies. Each property getter or setter searches again for the CashDrawer element whose Name
 * child equals the current name, then reads or writes one named child of it. A missing entry or
 * child gives an empty value on read and is ignored on write. Setters change only the in-memory
 * document.
 */
using System;
using System.IO;
using System.Xml;


namespace QUAVIRA.OPOS
{
    public class CashDrawerInfo : ExtractEquipmentInfo
    {
        private string name;
        private XmlDocument xmlCashDrawerInfo;

        public CashDrawerInfo(string cashDrawerName)
        {
             Initialize(cashDrawerName);
        }

        /// <summary>
        /// A failure while fetching the document is logged and swallowed, so the constructor itself
        /// does not throw.
        /// </summary>
        private void Initialize(string cashDrawerName)
        {
            try
            {
                xmlCashDrawerInfo = PosXmlDocument;
                name = cashDrawerName;
            }
            catch (FileNotFoundException ex)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
            }
            catch (Exception ex)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
            }
        }

        /// <summary>
        /// Returns the first CashDrawer element that has a Name child whose text equals name
        /// exactly (case-sensitive), or null when none matches. GetElementsByTagName searches the
        /// whole document, so elements at any depth count.
        /// </summary>
        private XmlNode GetCashDrawerNode()
        {
            XmlNodeList nlCashDrawers = xmlCashDrawerInfo.GetElementsByTagName("CashDrawer");
            foreach (XmlNode node in nlCashDrawers)
            {
                foreach (XmlNode cn in node.ChildNodes)
                {
                    if (cn.Name == "Name" && cn.InnerText == name)
                    {
                        return node;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Changing Name makes every later property access look up a different CashDrawer element.
        /// It does not rename the entry in the XML.
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        public string Port
        {
            get
            {
                XmlNode xnCashDrawer = GetCashDrawerNode();
                if (xnCashDrawer == null)
                {
                    return string.Empty;
                }
                foreach (XmlNode cn in xnCashDrawer.ChildNodes)
                {
                    if (cn.Name == "Port")
                    {
                        return cn.InnerText;
                    }
                }
                return "";
            }
            // Updates every Port child of the matched element. No child is created when none
            // exists.
            set
            {
                XmlNode xnCashDrawer = GetCashDrawerNode();
                if (xnCashDrawer == null)
                {
                    return;
                }
                foreach (XmlNode cn in xnCashDrawer.ChildNodes)
                {
                    if (cn.Name == "Port")
                    {
                        cn.InnerText = value;
                    }
                }
            }
        }

        public string PortInfo
        {
            get
            {
                XmlNode xnCashDrawer = GetCashDrawerNode();
                if (xnCashDrawer == null)
                {
                    return string.Empty;
                }
                foreach (XmlNode cn in xnCashDrawer.ChildNodes)
                {
                    if (cn.Name == "PortInfo")
                    {
                        return cn.InnerText;
                    }
                }
                return string.Empty;
            }
            set
            {
                XmlNode xnCashDrawer = GetCashDrawerNode();
                if (xnCashDrawer == null)
                {
                    return;
                }
                foreach (XmlNode cn in xnCashDrawer.ChildNodes)
                {
                    if (cn.Name == "PortInfo")
                    {
                        cn.InnerText = value;
                    }
                }
            }
        }

        /// <summary>
        /// The stored text is converted to bytes by the base class's ConvertToByteSequence. A
        /// missing drawer or OpenSignal child yields an empty array, which GenericCashDrawer then
        /// writes as zero bytes.
        /// </summary>
        public byte[] OpenSignal
        {
            get
            {
                XmlNode xnCashDrawer = GetCashDrawerNode();
                if (xnCashDrawer == null)
                {
                    return new byte[0];
                }
                foreach (XmlNode cn in xnCashDrawer.ChildNodes)
                {
                    if (cn.Name == "OpenSignal")
                    {
                        return ConvertToByteSequence(cn.InnerText);
                    }
                }
                return new byte[0];
            }
            set
            {
                XmlNode xnCashDrawer = GetCashDrawerNode();
                if (xnCashDrawer == null)
                {
                    return;
                }
                foreach (XmlNode cn in xnCashDrawer.ChildNodes)
                {
                    if (cn.Name == "OpenSignal")
                    {
                        // The bytes are written back in text form through
                        // ConvertByteSequenceToString, so the getter can parse them again.
                        cn.InnerText = ConvertByteSequenceToString(value);
                    }
                }
            }
        }
    }
}
