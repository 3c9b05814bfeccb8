/*
 * Reads point-of-sale device settings from an XML equipment file and exposes them as typed
 * properties, and also drives a USB cash drawer and supplies receipt labels. ExtractEquipmentInfo
 * loads the file into a per-instance XmlDocument when constructed and copies selected nodes over
 * it from a second local configuration file. It then finds a device element by tag name and its
 * Name child. PinPadInfo and POSPrinterInfo each bind one device name and read or write that
 * element's children, falling back to defaults. UsbCashDrawerMmf opens a drawer through a native
 * library. PosLocalizer builds an English label table on first use and overwrites its entries from
 * type-named resources.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.IO.Ports;
using System.IO;

using System.Net.Sockets;
using QUAVIRA.OPOS;

namespace QUAVIRA.OPOS
{
    #region ExtractEquipmentInfo
    /// <summary>
    /// Base for device-info classes. Every instance owns a separate XmlDocument that is loaded in
    /// the constructor, so changes made through one instance's setters are not seen by another
    /// instance. None of these methods saves the document back to disk.
    /// </summary>
    public class ExtractEquipmentInfo
    {
        protected string pSettingID;
        #region XmlDocument
        /// <summary>
        /// The field initializer runs before the constructor body, so this document is always empty
        /// when the constructor checks it. That is why every new instance reloads the file.
        /// </summary>
        private System.Xml.XmlDocument xmlInfo = new System.Xml.XmlDocument();
        /// <summary>
        /// Returns the live document rather than a copy. Subclasses that keep this reference share
        /// the same instance that xmlGetProperty and xmlSetProperty modify.
        /// </summary>
        public System.Xml.XmlDocument PosXmlDocument
        {
            get
            {
                return xmlInfo;
            }
        }

        /// <summary>
        /// Updates the node by name.
        /// </summary>
        /// <param name="nodeGroupName">Name of the node group.</param>
        /// <param name="nodeName">Name of the node.</param>
        private void UpdateNodeByName(string nodeGroupName, string nodeName)
        {
            System.Xml.XmlDocument localXMLInfo = new System.Xml.XmlDocument();

            // Update nodeName instance.
            localXMLInfo.Load(MelreVex.Configuration.Core.UIP.ConfigurationExplorerConfig.LocalFilePath);
            // The group path is appended to "./NewDataSet". For example,
            // "/POSEquipment/ReceiptPrinters" becomes "./NewDataSet/POSEquipment/ReceiptPrinters",
            // so the local file's root must be NewDataSet. The node name may carry a predicate,
            // such as ReceiptPrinter[Name='Custom'].
            System.Xml.XmlNode localNode = localXMLInfo.SelectSingleNode("./NewDataSet" + nodeGroupName).SelectSingleNode("./" + nodeName);
            if (localNode != null)
            {
                // The same group path is resolved with only a leading "." in the equipment
                // document. This means the equipment file's root element must itself be
                // POSEquipment. If the group is missing, SelectSingleNode returns null and the
                // chained call throws, and the caller catches that.
                System.Xml.XmlNode xmlNode = xmlInfo.SelectSingleNode("." + nodeGroupName).SelectSingleNode("./" + nodeName);

                // An existing node keeps its element and attributes and only has its children
                // replaced. A missing node is deep-imported and appended, because a node from
                // another XmlDocument cannot be appended directly.
                if (xmlNode != null)
                    xmlNode.InnerXml = localNode.InnerXml;
                else
                    xmlInfo.SelectSingleNode("." + nodeGroupName).AppendChild(xmlInfo.ImportNode(localNode, true));
            }
        }


         /// <summary>
        /// Constructor - Initializes the XML document if necessary
        /// </summary>
        public ExtractEquipmentInfo()
        {
            // The condition is always true here, as explained on xmlInfo, so construction always
            // performs the file load and the local overrides.
            if (xmlInfo.DocumentElement == null)
                GetPosXmlDocument();
        }

        /// <summary>
        /// Searches the whole document, at any depth, for elements with the tag className. It
        /// returns the first one that has a direct child named "Name" whose text equals deviceName
        /// exactly, comparing case-sensitively. It returns null when there is no match or when the
        /// load failed and the document is empty.
        /// </summary>
        protected System.Xml.XmlNode GetNode(string className, string deviceName)
        {
            foreach (System.Xml.XmlNode node in xmlInfo.GetElementsByTagName(className))
                foreach (System.Xml.XmlNode nameNode in node.ChildNodes)
                    if (nameNode.Name == "Name" && nameNode.InnerText == deviceName)
                        return node;
            return null;
        }

        /// <summary>
        /// Returns the text of the first child element named propName. It returns an empty string
        /// both when the device is missing and when the property is missing, so callers cannot tell
        /// these cases apart. The typed getters below treat an empty string as a parse failure and
        /// use their default.
        /// </summary>
        protected string xmlGetProperty(string className, string propName, string deviceName)
        {
            System.Xml.XmlNode node = GetNode(className, deviceName);
            if (node == null)
                return "";
            foreach (System.Xml.XmlNode propNode in node.ChildNodes)
                if (propNode.Name == propName)
                    return propNode.InnerText;
            return "";
        }
        /// <summary>
        /// Changes only existing elements. A missing device or a missing property element is
        /// silently ignored, so setting a property that is absent from the file has no effect.
        /// </summary>
        protected void xmlSetProperty(string className, string propName, string deviceName, string value)
        {
            System.Xml.XmlNode node = GetNode(className, deviceName);
            if (node == null)
                return;
            // The loop does not stop at the first match. Every child named propName receives the
            // value, whereas xmlGetProperty reads only the first one.
            foreach (System.Xml.XmlNode propNode in node.ChildNodes)
                if (propNode.Name == propName)
                    propNode.InnerText = value;
        }

        /// <summary>
        /// Loads the equipment file, then overlays four nodes from the local configuration file in
        /// order. All of these steps share one try block. An exception in one step is logged and
        /// skips the remaining updates, but whatever was already loaded stays in xmlInfo.
        /// </summary>
        protected void GetPosXmlDocument()
        {
            try
            {
                // Load replaces the whole content of xmlInfo, so the override steps that follow
                // must run after it.
                xmlInfo.Load(ValnoLia.Client.Opos.PosEquipmentInfo.FilePath);

                // Each call replaces or adds one element under the named group. The bracketed
                // predicate selects a ReceiptPrinter by its Name child in both documents.
                UpdateNodeByName("/POSEquipment/ReceiptPrinters", "ReceiptPrinter[Name='Custom']");
                UpdateNodeByName("/POSEquipment/ReceiptPrinters", "ReceiptPrinter[Name='Windows Configured Printer']");
                UpdateNodeByName("/POSEquipment/CashDrawers", "CashDrawer[Name='Custom']");
                // PoleDisplay sits directly under POSEquipment, so the group path here has only
                // one level.
                UpdateNodeByName("/POSEquipment", "PoleDisplay");
            }
            catch (System.IO.FileNotFoundException e)
            { WirelessClient.ApplicationClient.WriteExceptionToLog(e); }
            catch (System.Exception e)
            {
                // Just write the exception to the log.
                WirelessClient.ApplicationClient.WriteExceptionToLog(e);
            }
        }
        #endregion
        #region utilities
        /// <summary>
        /// Parses comma-separated decimal values into bytes. For example, "1,2,255" gives
        /// {1,2,255}. Surrounding spaces around each number are accepted by the integer parse. An
        /// empty string yields one empty element, and the parse then throws FormatException. A
        /// value above 255, such as "256", passes ToInt32 but throws OverflowException in ToByte.
        /// </summary>
        public static byte[] ConvertToByteSequence(string sByteSequence)
        {
            string[] splitted = sByteSequence.Split(',');

            byte[] arrB = new byte[splitted.Length];

            // The value is parsed to an int first and then narrowed, so a negative entry also
            // fails in ToByte rather than wrapping.
            for (int i = 0; i < splitted.Length; i++)
                arrB[i] = System.Convert.ToByte(System.Convert.ToInt32(splitted[i]));

            return arrB;
        }

        /// <summary>
        /// This is the inverse of ConvertToByteSequence. {1,2,255} becomes "1,2,255", with commas
        /// only between values, and an empty array becomes "". A null array throws when Length is
        /// read.
        /// </summary>
        public static string ConvertByteSequenceToString(byte[] bSequence)
        {
            string sByteSequence = "";
            for (int i = 0; i < bSequence.Length; i++)
            {
                sByteSequence += System.Convert.ToInt32(bSequence[i]).ToString();
                if (i < bSequence.Length - 1)
                    sByteSequence += ",";
            }

            return sByteSequence;
        }
        #endregion
    }
    #endregion

    #region PinPadInfo
    /// <summary>
    /// Pin-pad settings for the device whose Name matches, read from PinPad elements. Most integer
    /// getters return a hard-coded fallback when the element is absent or not a valid integer.
    /// </summary>
    public class PinPadInfo : ExtractEquipmentInfo
    {
        System.Xml.XmlDocument xmlPinPadInfo;
        string name;
        /// <summary>
        /// This is the tag name passed to every base lookup, so all properties read from PinPad
        /// elements only.
        /// </summary>
        readonly string className = "PinPad";

        public PinPadInfo(string pinPadName)
        {
            Initialize(pinPadName);
        }

        private void Initialize(string pinPadName)
        {
            try
            {
                #region XmlDocument
                // Stores a reference to the document the base constructor already loaded, not a
                // fresh load. The try block guards only these two assignments.
                xmlPinPadInfo = PosXmlDocument;
                #endregion

                name = pinPadName;
            }
            catch (System.IO.FileNotFoundException e)
            { WirelessClient.ApplicationClient.WriteExceptionToLog(e); }
            catch (System.Exception e)
            {
                // Just write the exception to the log.
                WirelessClient.ApplicationClient.WriteExceptionToLog(e);
            }
        }

        #region StaticData
        /// <summary>
        /// These private overloads hide the base methods' extra arguments by supplying className
        /// and the current name. Changing Name therefore redirects every later read and write to
        /// another device element.
        /// </summary>
        private string xmlGetProperty(string propName)
        {
            return xmlGetProperty(className, propName, name);
        }

        private void xmlSetProperty(string propName, string value)
        {
            xmlSetProperty(className, propName, name, value);
        }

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

        /// <summary>
        /// Reads the ID or returns 0 when it is missing or not numeric. The empty setter discards
        /// any assigned value, so ID cannot be changed through this property.
        /// </summary>
        public int ID
        {
            get
            {
                int result;
                if (int.TryParse(xmlGetProperty("ID"), out result))
                    return result;
                return 0;
            }
            set { }
        }

        #endregion



        /// <summary>
        /// Example: with no MaxSwipes element, the getter returns 3 and the setter does nothing,
        /// because xmlSetProperty only updates existing elements. Reading again still returns 3.
        /// </summary>
        public int MaxSwipes
        {
            get
            {
                int result;
                if (int.TryParse(xmlGetProperty("MaxSwipes"), out result))
                    return result;
                return 3;
            }
            set
            {
                xmlSetProperty("MaxSwipes", value.ToString());
            }
        }
        public int CommandTimeout
        {
            get
            {
                int result;
                if (int.TryParse(xmlGetProperty("CommandTimeout"), out result))
                    return result;
                return 20;
            }
            set
            {
                xmlSetProperty("CommandTimeout", value.ToString());
            }
        }
        /// <summary>
        /// Read-only. An element with non-numeric text returns the default 24, just as a missing
        /// element does.
        /// </summary>
        public int CheckInterval
        {
            get
            {
                int result;
                if (int.TryParse(xmlGetProperty("CheckInterval"), out result))
                    return result;
                return 24;
            }
        }
        /// <summary>
        /// Returns the raw text with no fallback, so the result is an empty string when the element
        /// is absent.
        /// </summary>
        public string LogFilePath
        {
            get
            {
                return xmlGetProperty("LogFilePath");
            }
        }
        public int LogLevel
        {
            get
            {
                int result;
                if (int.TryParse(xmlGetProperty("LogLevel"), out result))
                    return result;
                return 1;
            }
        }
        public bool LogSwitchMode
        {
            get
            {
                bool result;
                // bool.TryParse accepts only "True" or "False", in any case, with surrounding
                // whitespace. Any other text, such as "1", gives false.
                if (bool.TryParse(xmlGetProperty("LogSwitchMode"), out result))
                    return result;
                return false;
            }
        }
        public int DefaultPort
        {
            get
            {
                int result;
                if (int.TryParse(xmlGetProperty("DefaultPort"), out result))
                    return result;
                // The fallbacks in this and the following getters apply only when the element is
                // missing or its text does not parse as an integer.
                return 10009;
            }
        }
        public int USBVendorId
        {
            get
            {
                int result;
                if (int.TryParse(xmlGetProperty("USBVendorId"), out result))
                    return result;
                return 2816;
            }
        }
        public int USBProductId
        {
            get
            {
                int result;
                if (int.TryParse(xmlGetProperty("USBProductId"), out result))
                    return result;
                return 25984;
            }
        }
        public int COMBaudRate
        {
            get
            {
                int result;
                if (int.TryParse(xmlGetProperty("COMBaudRate"), out result))
                    return result;
                return 19200;
            }
        }
        /// <summary>
        /// Returned as raw text. Unlike the numeric COM settings, it has no default and is an empty
        /// string when the element is absent.
        /// </summary>
        public string COMParity
        {
            get
            {
                return xmlGetProperty("COMParity");
            }
        }
        public int COMStopBits
        {
            get
            {
                int result;
                if (int.TryParse(xmlGetProperty("COMStopBits"), out result))
                    return result;
                return 1;
            }
        }
        public int COMDataBits
        {
            get
            {
                int result;
                if (int.TryParse(xmlGetProperty("COMDataBits"), out result))
                    return result;
                return 8;
            }
        }
        public int COMWriteReadTimeout
        {
            get
            {
                int result;
                if (int.TryParse(xmlGetProperty("COMWriteReadTimeout"), out result))
                    return result;
                return 5;
            }
        }
    }
    #endregion





    #region POSPrinterInfo
    /// <summary>
    /// Receipt-printer settings for the ReceiptPrinter element whose Name matches. It also provides
    /// code-page selection and text-to-byte conversion based on the printer and the current UI
    /// language.
    /// </summary>
    public class POSPrinterInfo : ExtractEquipmentInfo
    {
        System.Xml.XmlDocument xmlPOSPrinterInfo;
        string name;

        public POSPrinterInfo(string posPrinterName)
        {
            // Keeps a reference to the document the base constructor loaded. All lookups below go
            // through this reference.
            xmlPOSPrinterInfo = PosXmlDocument;
            name = posPrinterName;
        }

        /// <summary>
        /// Performs the same search as the base GetNode with the tag "ReceiptPrinter", returning
        /// the first element with a matching Name child, or null.
        /// </summary>
        private System.Xml.XmlNode GetPOSPrinterNode()
        {
            foreach (System.Xml.XmlNode node in xmlPOSPrinterInfo.GetElementsByTagName("ReceiptPrinter"))
                foreach (System.Xml.XmlNode nameNode in node.ChildNodes)
                    if (nameNode.Name == "Name" && nameNode.InnerText == name)
                        return node;
            return null;
        }

        /// <summary>
        /// Reads a configuration parameter rather than the equipment file. It returns 0 when the
        /// value does not parse, because TryParse sets result to 0 on failure.
        /// </summary>
        public int Wait4SecsAfterCreditCard()
        {
            int result = 0;

            int.TryParse(MelreVex.Wireless.Client.Config.GetConfigurationParameter("PrinterSetup.TimeOut").ToString(), out result);
            return result;
        }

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

        /// <summary>
        /// Returns an empty string when the printer element is missing, and also when it has no
        /// Port child.
        /// </summary>
        public string Port
        {
            get
            {
                System.Xml.XmlNode node = GetPOSPrinterNode();
                if (node == null)
                    return string.Empty;
                foreach (System.Xml.XmlNode propNode in node.ChildNodes)
                    if (propNode.Name == "Port")
                        return propNode.InnerText;                
                return "";
            }

            // Overwrites every Port child of the printer element with the new value. Nothing is
            // created if no Port child exists.
            set
            {
                System.Xml.XmlNode node = GetPOSPrinterNode();
                foreach (System.Xml.XmlNode propNode in node.ChildNodes)
                    if (propNode.Name == "Port")
                        propNode.InnerText = value;
            }
        }
        public string PortInfo
        {
            get
            {
                System.Xml.XmlNode node = GetPOSPrinterNode();

                foreach (System.Xml.XmlNode propNode in node.ChildNodes)
                    if (propNode.Name == "PortInfo")
                        return propNode.InnerText;

                return "";
            }

            set
            {
                System.Xml.XmlNode node = GetPOSPrinterNode();

                foreach (System.Xml.XmlNode propNode in node.ChildNodes)
                    if (propNode.Name == "PortInfo")
                        propNode.InnerText = value;
            }
        }

        /// <summary>
        /// Converts the stored comma-separated text to bytes. It returns null when the element
        /// lacks this child. Parse errors from ConvertToByteSequence propagate to the caller.
        /// </summary>
        public byte[] CutSignal
        {
            get
            {
                System.Xml.XmlNode node = GetPOSPrinterNode();
                // The same pattern repeats for each of the signal properties below: the first
                // matching child is decoded on read, and every matching child is overwritten with
                // the comma-separated form on write.
                foreach (System.Xml.XmlNode propNode in node.ChildNodes)
                    if (propNode.Name == "CutSignal")
                        return ConvertToByteSequence(propNode.InnerText);
                return null;
            }

            set
            {
                System.Xml.XmlNode node = GetPOSPrinterNode();

                foreach (System.Xml.XmlNode propNode in node.ChildNodes)
                    if (propNode.Name == "CutSignal")
                        propNode.InnerText = ConvertByteSequenceToString(value);
            }
        }
        public byte[] NewLineSignal
        {
            get
            {
                System.Xml.XmlNode node = GetPOSPrinterNode();
                foreach (System.Xml.XmlNode propNode in node.ChildNodes)
                    if (propNode.Name == "NewLineSignal")
                        return ConvertToByteSequence(propNode.InnerText);
                return null;
            }

            set
            {
                System.Xml.XmlNode node = GetPOSPrinterNode();

                foreach (System.Xml.XmlNode propNode in node.ChildNodes)
                    if (propNode.Name == "NewLineSignal")
                        propNode.InnerText = ConvertByteSequenceToString(value);
            }
        }
        public byte[] AlignLeftSignal
        {
            get
            {
                System.Xml.XmlNode node = GetPOSPrinterNode();
                foreach (System.Xml.XmlNode propNode in node.ChildNodes)
                    if (propNode.Name == "AlignLeftSignal")
                        return ConvertToByteSequence(propNode.InnerText);
                return null;
            }

            set
            {
                System.Xml.XmlNode node = GetPOSPrinterNode();

                foreach (System.Xml.XmlNode propNode in node.ChildNodes)
                    if (propNode.Name == "AlignLeftSignal")
                        propNode.InnerText = ConvertByteSequenceToString(value);
            }
        }
        public byte[] AlignCenterSignal
        {
            get
            {
                System.Xml.XmlNode node = GetPOSPrinterNode();
                foreach (System.Xml.XmlNode propNode in node.ChildNodes)
                    if (propNode.Name == "AlignCenterSignal")
                        return ConvertToByteSequence(propNode.InnerText);
                return null;
            }

            set
            {
                System.Xml.XmlNode node = GetPOSPrinterNode();

                foreach (System.Xml.XmlNode propNode in node.ChildNodes)
                    if (propNode.Name == "AlignCenterSignal")
                        propNode.InnerText = ConvertByteSequenceToString(value);
            }
        }
        public byte[] AlignRightSignal
        {
            get
            {
                System.Xml.XmlNode node = GetPOSPrinterNode();
                foreach (System.Xml.XmlNode propNode in node.ChildNodes)
                    if (propNode.Name == "AlignRightSignal")
                        return ConvertToByteSequence(propNode.InnerText);
                return null;
            }

            set
            {
                System.Xml.XmlNode node = GetPOSPrinterNode();

                foreach (System.Xml.XmlNode propNode in node.ChildNodes)
                    if (propNode.Name == "AlignRightSignal")
                        propNode.InnerText = ConvertByteSequenceToString(value);
            }
        }
        public byte[] BarCodeSignal
        {
            get
            {
                System.Xml.XmlNode node = GetPOSPrinterNode();
                foreach (System.Xml.XmlNode propNode in node.ChildNodes)
                    if (propNode.Name == "BarCodeSignal")
                        return ConvertToByteSequence(propNode.InnerText);
                return null;
            }

            set
            {
                System.Xml.XmlNode node = GetPOSPrinterNode();

                foreach (System.Xml.XmlNode propNode in node.ChildNodes)
                    if (propNode.Name == "BarCodeSignal")
                        propNode.InnerText = ConvertByteSequenceToString(value);
            }
        }
        public byte[] BarCodeHeightSignal
        {
            get
            {
                System.Xml.XmlNode node = GetPOSPrinterNode();
                foreach (System.Xml.XmlNode propNode in node.ChildNodes)
                    if (propNode.Name == "BarCodeHeightSignal")
                        return ConvertToByteSequence(propNode.InnerText);
                return null;
            }

            set
            {
                System.Xml.XmlNode node = GetPOSPrinterNode();

                foreach (System.Xml.XmlNode propNode in node.ChildNodes)
                    if (propNode.Name == "BarCodeHeightSignal")
                        propNode.InnerText = ConvertByteSequenceToString(value);
            }
        }
        public byte[] PrintingArea
        {
            get
            {
                System.Xml.XmlNode node = GetPOSPrinterNode();
                foreach (System.Xml.XmlNode propNode in node.ChildNodes)
                    if (propNode.Name == "PrintingArea")
                        return ConvertToByteSequence(propNode.InnerText);
                return null;
            }

            set
            {
                System.Xml.XmlNode node = GetPOSPrinterNode();

                foreach (System.Xml.XmlNode propNode in node.ChildNodes)
                    if (propNode.Name == "PrintingArea")
                        propNode.InnerText = ConvertByteSequenceToString(value);
            }
        }
        public byte[] FontSignal
        {
            get
            {
                System.Xml.XmlNode node = GetPOSPrinterNode();
                foreach (System.Xml.XmlNode propNode in node.ChildNodes)
                    if (propNode.Name == "FontSignal")
                        return ConvertToByteSequence(propNode.InnerText);
                return null;
            }

            set
            {
                System.Xml.XmlNode node = GetPOSPrinterNode();

                foreach (System.Xml.XmlNode propNode in node.ChildNodes)
                    if (propNode.Name == "FontSignal")
                        propNode.InnerText = ConvertByteSequenceToString(value);
            }
        }

        /// <summary>
        /// Returns the stored mode text. "Wide" is returned only when the printer element exists
        /// but has no DeviceMode child. ColumnsNumber relies on this value.
        /// </summary>
        public string DeviceMode
        {
            get
            {
                System.Xml.XmlNode node = GetPOSPrinterNode();

                foreach (System.Xml.XmlNode propNode in node.ChildNodes)
                    if (propNode.Name == "DeviceMode")
                        return propNode.InnerText;                

                return "Wide";
            }
            set
            {
                System.Xml.XmlNode node = GetPOSPrinterNode();

                foreach (System.Xml.XmlNode propNode in node.ChildNodes)
                    if (propNode.Name == "DeviceMode")
                        propNode.InnerText = value;
            }
        }

        /// <summary>
        /// An explicit ColumnsNumber child wins and is parsed with int.Parse, so non-numeric text
        /// throws. Otherwise the width comes from DeviceMode.
        /// </summary>
        public int ColumnsNumber
        {
            get
            {
                System.Xml.XmlNode node = GetPOSPrinterNode();

                foreach (System.Xml.XmlNode propNode in node.ChildNodes)
                    if (propNode.Name == "ColumnsNumber")
                        return int.Parse(propNode.InnerText);

                // The checks are substring tests made in this order, so a mode containing "Wide"
                // anywhere gets 55 before "Narrow" is tested. Example: with no DeviceMode child
                // the default "Wide" yields 55. An unrecognized mode yields 0.
                if (DeviceMode.IndexOf("Wide") > -1)
                    return 55;
                else if (DeviceMode.IndexOf("Narrow") > -1)
                    return 40;
                else if (DeviceMode.IndexOf("Tysso") > -1)
                    return 32;

                return 0;
            }
            set
            {
                System.Xml.XmlNode node = GetPOSPrinterNode();

                foreach (System.Xml.XmlNode propNode in node.ChildNodes)
                    if (propNode.Name == "ColumnsNumber")
                        propNode.InnerText = value.ToString();
            }
        }

        /// <summary>
        /// This is the only printer getter besides Port that handles a missing element. It returns
        /// an empty string in that case, which sends the switches in PosCodePageID and
        /// SetCodePageSignal to their default branch.
        /// </summary>
        public string Description
        {
            get
            {
                System.Xml.XmlNode node = GetPOSPrinterNode();

                if (node == null)
                    return string.Empty;

                foreach (System.Xml.XmlNode propNode in node.ChildNodes)
                    if (propNode.Name == "Description")
                        return propNode.InnerText;
               
                return "";
            }
        }

        /// <summary>
        /// Builds a new CultureInfo from the session's current language code on every access. An
        /// unknown code makes the constructor throw CultureNotFoundException.
        /// </summary>
        public System.Globalization.CultureInfo CodePage
        {
            get
            {
                return new System.Globalization.CultureInfo(GetSelectedLanguage());
            }
        }

        private string GetSelectedLanguage()
        {
            return MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.CurrentLanguage.Code;
        }

        /// <summary>
        /// Chooses a one-byte code-page identifier. The choice is made first by Description and,
        /// failing that, by a case-sensitive prefix of Name. Within a matched printer, only the
        /// culture name "fr-CA" gets its own value, and every other language falls to the default
        /// branch. Printers matching neither rule get null.
        /// </summary>
        public byte[] PosCodePageID
        {
            get
            {
                byte[] codePageID = null;

                #region Star TSP-600 (Bixolon SRP 350)
                // NOTE :Format of QP standard CodePage list tables : {Quebec{i,e},Canada{f,r}} 
                // Printer                              ESC     t    0     1     2     3     4     5     6     7     8
                // Bixolon SRP 350   esc      t        esc      t  PC437 PC850 PC860 PC863 PC865 PC852 PC858 PC857 PC{737{i,r},866{f,e}}
                // Bixolon SRP 350   esc      t        esc      t  PC852 PC858 PC737 PC775 PC855 PC857 PC866 PC1252 PC864   * FreeFormat DLL only
                // 
                // Star                                 ESC     GS    t     1     2     3     4     5     6     7     8
                // TSP-600             232|io|cn          27~gs   116 | PC437 PC850 PC851 PC860 PC863 PC865 PC737 PC857
                //                                        27~gs   116 | pc1252 pc851q    portug    canada{i,r,e}      PC866 PC852 PC858
                switch (Description)
                {
                    case "Star TSP-600":
                        // The comparison is against CultureInfo.Name. This means "en-US" or any
                        // other culture is handled by the default branch in the same way as "en".
                        switch (CodePage.Name)
                        {
                            case "fr-CA":
                                codePageID = new byte[] { 0x8 };    //US            //Canada-Multilangual
                                break;
                            case "en":
                            default:
                                codePageID = new byte[] { 0x0 };
                                break;
                        }
                        break;
                    // In this branch Description did not match, so the decision rests on the
                    // device Name instead.
                    default:
                        // Assuming that the printer type contains Epson word at the firsts letters.
                        if (Name.StartsWith("Epson", StringComparison.Ordinal))
                        {
                            // Epson TM-T88II
                            switch (CodePage.Name)
                            {
                                case "fr-CA":
                                    codePageID = new byte[] { 0x4 };
                                    break;
                                case "en":
                                default:
                                    codePageID = new byte[] { 0x0 };
                                    break;
                            }
                        }
                        else
                            codePageID = null;
                        break;
                } // end of switch Description
                #endregion
                return codePageID;
            }
        }

        /// <summary>
        /// Builds the command that selects the code page: a fixed prefix per printer type followed
        /// by the first byte of PosCodePageID. The selection mirrors PosCodePageID, so for a
        /// matched printer that property is never null here. Unmatched printers get null.
        /// </summary>
        public byte[] SetCodePageSignal
        {
            get
            {
                byte[] codePageSignal = null;

                switch (Description)
                {
                    case "Star TSP-600":
                        // Star TSP 600
                        codePageSignal = new byte[] { 0x1b, 0x1d, 0x74, (byte)PosCodePageID[0] };
                        break;
                    default:
                        // This uses the same ordinal, case-sensitive prefix test as PosCodePageID.
                        // The two properties must keep matching conditions, because this branch
                        // indexes into that property's result.
                        if (Name.StartsWith("Epson", StringComparison.Ordinal))
                            // Epson TM-T88II
                            codePageSignal = new byte[] { 0x1b, 0x74, (byte)PosCodePageID[0] };
                        else
                            codePageSignal = null;
                        break;
                } // end of switch Description
                return codePageSignal;
            }
        }

        /// <summary>
        /// Encodes a receipt line for the printer. Any culture other than exactly "en" uses the
        /// encoding of that culture's OEM code page, which GetEncoding must be able to supply. "en"
        /// uses ASCII, where characters outside ASCII become '?'.
        /// </summary>
        public byte[] GetStringToPOSLocatedBytes(string line)
        {
            byte[] textBytes = null;
            // CodePage is rebuilt on each access, so this method creates two CultureInfo objects
            // per call.
            if (CodePage.Name != "en")
                textBytes = System.Text.Encoding.GetEncoding(CodePage.TextInfo.OEMCodePage).GetBytes(line);
            else
                textBytes = System.Text.Encoding.ASCII.GetBytes(line);

            return textBytes;
        }


    }
    #endregion

    #region UsbCashdrawer

    /// <summary>
    /// C# Wrapper Class for USBcr Library for 
    /// Cash Drawer Control of APG Made Model
    /// DLL - USBCR.DLL
    /// EXE - APGUSB.EXE
    /// </summary>
    public class UsbCashDrawerMmf : ICashDrawer
    {
        /// <summary>
        /// These are native entry points imported from the named DLL. OpenUSBcr returns a
        /// non-negative handle on success, and that handle is passed to DrawerOpen.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("usbcr.dll")]
        static extern int OpenUSBcr();

        [System.Runtime.InteropServices.DllImport("usbcr.dll")]
        static extern int CloseUSBcr();

        [System.Runtime.InteropServices.DllImport("usbcr.dll")]
        static extern int DrawerOpen(int id);

        /// <summary>
        /// The ICashDrawer lifecycle methods do nothing here, because OpenDrawer opens and closes
        /// the native session itself on every call.
        /// </summary>
        public void Open()
        {
        }

        public void Close()
        {
        }

        /// <summary>
        /// Always reports false, without touching the device.
        /// </summary>
        public bool CheckHealth()
        {
            return false;
        }

        /// <summary>
        /// Opens a native session, fires the drawer, and closes the session again. Failures are
        /// only written to the debug log and are never thrown, so callers get no indication that
        /// the drawer stayed shut.
        /// </summary>
        public void OpenDrawer()
        {
            int id = OpenUSBcr();
            // A negative handle means no device was found. In that case no session is open and
            // CloseUSBcr is not called.
            if (id >= 0)
            {
                try
                {
                    int status = DrawerOpen(id);
                    // A negative status from DrawerOpen is logged. Whatever the status, the
                    // finally block still closes the session.
                    if (status < 0)
                    {
                        WirelessClient.ApplicationClient.WriteToDebugLog(string.Format("UsbCashDrawerMmf.DrawerOpen - Can not open cash drawer. Status: {0}", status));
                    }
                }
                finally
                {
                    // Running in finally releases the session even if DrawerOpen throws, so the
                    // next OpenDrawer call can reopen it.
                    CloseUSBcr();
                }
            }
            else
            {
                WirelessClient.ApplicationClient.WriteToDebugLog(string.Format("UsbCashDrawerMmf.OpenUSBcr - Can not find cash drawer. Status: {0}", id));
            }
        }
    }
    #endregion

    #region PosLocalizer
    /// <summary>
    /// Receipt label table. Each key maps to English default text, and resources named after the
    /// concrete type and its base types can overwrite that text. Labels are built lazily on the
    /// first lookup.
    /// </summary>
    public class PosLocalizer
    {
        /// <summary>
        /// Stays null until the first GetLocalizedPosLabel call fills it. A SortedDictionary keeps
        /// the keys in comparer order, which is the order PrintOutReportControls writes them.
        /// </summary>
        protected SortedDictionary<string, string> posLabels;
        /// <summary>
        /// Add throws ArgumentException on a repeated key, so each key may appear only once in this
        /// list. The method runs only while posLabels is null.
        /// </summary>
        private void FillPosLabels()
        {
            if (posLabels == null)
                posLabels = new SortedDictionary<string, string>();

            // These defaults also fix the set of keys. ReplacePosLabel can change the text of a
            // key but never add a new one.
            posLabels.Add("PURCHASE", "PURCHASE");
            posLabels.Add("REFUND", "REFUND");

            posLabels.Add("Sale", "Sale");
            posLabels.Add("Refund", "Refund");
            posLabels.Add("Debit Card", "Debit Card");
            posLabels.Add("Credit Card", "Credit Card");
            posLabels.Add("EBT Cash Card", "EBT Cash Card");

            posLabels.Add("-13", "-------------");
            posLabels.Add("Amount", "Amount");

            posLabels.Add("AuthorizationCode", "Approval Code ");
            posLabels.Add("AuthorizationCode1", "Approval Code");

            posLabels.Add("BuyerAgrees1", "Cardholder will pay card issuer");
            posLabels.Add("BuyerAgrees2", "above amount pursuant");
            posLabels.Add("BuyerAgrees3", "to Cardholder Agreement.");

            posLabels.Add("BuyerAgrees1Short", "Cardholder will pay card issuer");
            posLabels.Add("BuyerAgrees2Short", "above amount pursuant");
            posLabels.Add("BuyerAgrees3Short", "to Cardholder Agreement.");

            posLabels.Add("Card#", "Account# ");
            posLabels.Add("REC#", "REC#");
            posLabels.Add("Card#1", "Account#");

            posLabels.Add("CardHolder", "Card Holder ");
            posLabels.Add("CardHolder1", "Card Holder");

            posLabels.Add("CardBrand", "Card Brand");

            posLabels.Add("CardType", "Card Type ");
            posLabels.Add("CardType1", "Card Type");

            // The variants with a "1" suffix hold the same label with less or no trailing padding,
            // so callers pick the variant that fits the line layout they are building.
            posLabels.Add("Cashier", "Cashier:    ");
            posLabels.Add("Cashier1", "Cashier: ");

            posLabels.Add("APCode", "AP Code");
            posLabels.Add("Decline Code", "Decline Code");
            posLabels.Add("AID Name", "AID Name");
            posLabels.Add("Entry Mode", "Entry Mode");

            posLabels.Add("CardTranStatus", "Trans.Status ");
            posLabels.Add("CardTranStatus1", "Trans.Status");

            posLabels.Add("CardBankRefNumb", "Bank Ref # ");
            posLabels.Add("CardBankRefNumb1", "Bank Ref #");

            posLabels.Add("CreditRespIsoCode", "Resp/ISO Code ");
            posLabels.Add("CreditRespIsoCode1", "Resp/ISO Code");
            posLabels.Add("CreditRespMsg", "Resp Message ");
            posLabels.Add("CreditRespMsg1", "Resp Message");

            posLabels.Add("Trans.Data Source", "Trans.Data Source");
            posLabels.Add("OrderID", "Order ID");

            posLabels.Add("NotCompleted", "NOT COMPLETED");
            posLabels.Add("Cancelled", "CANCELLED");
            posLabels.Add("NotApproved", "NOT APPROVED");
            posLabels.Add("Approved", "APPROVED");
            posLabels.Add("CashTendered", "Cash Tendered: ");
            posLabels.Add("ChangeDue", "Change Due: ");
            posLabels.Add("Check#", "Check #     ");
            posLabels.Add("Check#1", "Check#");
            posLabels.Add("CheckTendered", "Check Tendered: ");
            posLabels.Add("CreditCard", "Credit Card ");
            posLabels.Add("CreditCardTendered", "Credit Card Tendered: ");
            posLabels.Add("DebitCard", "Debit Card ");
            posLabels.Add("DebitCardTendered", "Debit Card Tendered: ");
            posLabels.Add("EbtCard", "EBT Card ");
            posLabels.Add("EbtCardTendered", "EBT Card Tendered: ");
            posLabels.Add("Description", "Description");
            posLabels.Add("Discount", "Discount: ");
            posLabels.Add("EquipmentRebate", "Equipment Rebate");
            posLabels.Add("CouponsDiscount", "Coupons: ");
            posLabels.Add("ExchangeReceipt", "EXCHANGE RECEIPT");
            posLabels.Add("Fax", "Fax: ");
            posLabels.Add("GiftCard#", "Gift Card # ");
            posLabels.Add("GiftCard#1", "Gift Card#");
            posLabels.Add("GiftCardTendered", "Gift Card Tendered: ");
            posLabels.Add("Item", "Item");
            posLabels.Add("NewBalance", "New Balance: ");
            posLabels.Add("PaymentReceipt", "PAYMENT RECEIPT");
            posLabels.Add("Payments", "Payments");
            posLabels.Add("Phone", "Phone: ");
            posLabels.Add("PreviousBalance", "Previous Balance: ");
            posLabels.Add("RefundReceipt", "REFUND RECEIPT");
            posLabels.Add("Refunds", "Refunds");
            posLabels.Add("Register", "Register:   ");
            posLabels.Add("Register1", "Register: ");
            posLabels.Add("ReturnReceipt", "RETURN RECEIPT");
            posLabels.Add("SalesReceipt", "SALES RECEIPT");
            posLabels.Add("Signature", "Signature");
            // The number in each SignatureAndDateAt key equals the text's length in characters.
            // For example, 3 spaces, "[Signature]", 5 spaces, "[Date]" and 1 space give 26, and
            // the matching Underline entry is also 26.
            posLabels.Add("SignatureAndDateAt26", "   [Signature]     [Date] ");
            posLabels.Add("SignatureAndDateAt26Underline", "________________ _________");
            posLabels.Add("SignatureAndDateAt30", "   [Signature]       [Date]   ");
            posLabels.Add("SignatureAndDateAt30Underline", "_________________ ____________");
            posLabels.Add("SignatureAndDateAt36", "    [Signature]            [Date]   ");
            posLabels.Add("SignatureAndDateAt36Underline", "_____________________ ______________");
            posLabels.Add("SignatureAndDateAt38", "   [Signature]               [Date]   ");
            posLabels.Add("SignatureAndDateAt38Underline", "________________________  ____________");            
            posLabels.Add("SignatureAndDateAt52", "     [Signature]                         [Date]     ");
            posLabels.Add("SignatureAndDateAt52Underline", "________________________________   _________________");

            posLabels.Add("SoldTo", "SOLD TO ");
            posLabels.Add("StoreAcount", "Store Acount: ");
            posLabels.Add("SubTotal", "SubTotal: ");
            posLabels.Add("Tax", "Tax: ");
            posLabels.Add("Tendered", "Tendered: ");
            posLabels.Add("ThankForShopping", "Thank you for shopping with us!");
            posLabels.Add("ThankForShoppingIn2Lines.1", "Thank you for shopping");
            posLabels.Add("ThankForShoppingIn2Lines.2", "with us!");
            posLabels.Add("Total", "Total: ");
            posLabels.Add("TotalAmount", "Total Amount ");
            posLabels.Add("TranTime", "Tran. Time: ");
            posLabels.Add("TranDate", "Tran. Date: ");
            posLabels.Add("Transaction#", "Transaction # ");
            posLabels.Add("Void", "VOID");
            posLabels.Add("X -35", "X ---------------------------------");
            posLabels.Add("X -30", "X ------------------------------");

            posLabels.Add("AppName", "APP Name");
            posLabels.Add("AppLabel", "APP Label");
            posLabels.Add("CardPlan", "Card Plan");
            posLabels.Add("Aid", "EMV AID");
            posLabels.Add("TvrARQC", "ARQC TVR");
            posLabels.Add("RetainThisCopy1", "IMPORTANT - retain this copy");
            posLabels.Add("RetainThisCopy2", "for your records");
            posLabels.Add("ARQC", "ARQC");
            posLabels.Add("TvrTcAcc", "TC ACC TVR");
            posLabels.Add("TcAcc", "TC ACC");
            posLabels.Add("MerchantId", "Merchant ID: ");
            posLabels.Add("TerminalId", "Terminal ID: ");
            posLabels.Add("AuthNetworkName", "Auth.Network: ");
            posLabels.Add("EMVSD_990", "DECLINED BY CARD – 990");
            posLabels.Add("EMVSD_991", "CARD REMOVED – 991");
            posLabels.Add("EMVSD_Q", "Chip card malfunction");
            posLabels.Add("EMVSD_F", "Chip card swiped");
            posLabels.Add("EMVSD_G", "Chip card keyed");
            posLabels.Add("EMVSD_PIN", "VERIFIED BY PIN");
            posLabels.Add("EMVSD_PINBP", "PIN BYPASSED");

            posLabels.Add("Chequing", "Chequing");
            posLabels.Add("Savings", "Savings");
            posLabels.Add("EffectiveDateFrom", "Effective dates from ");
            posLabels.Add("EffectiveDateTo", " to ");
            posLabels.Add("CustomerAccountNo", "Account No ");
            posLabels.Add("VoidWide", "****TRANSACTION VOIDED****");
            posLabels.Add("TranSuccess", "**PAYMENT PROCESSED SUCCESSFULLY**");
            posLabels.Add("TranVoided", "***PAYMENT HAS BEEN REVERSED***");
            posLabels.Add("CardholderCopy", "Cardholder copy");

            // Overrides are applied from the most distant ancestor to the type itself, so the
            // most-derived resource wins. Example: for a class two levels below PosLocalizer, the
            // order is PosLocalizer, then the middle class, then the class itself. A direct
            // PosLocalizer instance uses System.Object and PosLocalizer.
            if (GetType().BaseType != null)
            {
                if (GetType().BaseType.BaseType != null)
                    ReplacePosLabel(GetType().BaseType.BaseType.FullName);
                ReplacePosLabel(GetType().BaseType.FullName);
            }
            ReplacePosLabel(GetType().FullName);
        }
        /// <summary>
        /// Fills the table on first use. It returns an empty string for an unknown key or a null
        /// value, so a missing label prints as nothing rather than throwing.
        /// </summary>
        protected string GetLocalizedPosLabel(string LabelName)
        {
            if (posLabels == null)
                FillPosLabels();
                        
            string localizedString = null;
            if (posLabels.ContainsKey(LabelName))
                localizedString = posLabels[LabelName];

            if (localizedString != null)
                return localizedString;
            else
                return string.Empty;
        }
        /// <summary>
        /// Loads labels from the resource named by PosPrinterTypeName and copies over only values
        /// for keys already present with non-null text. The localizer is constructed outside the
        /// try, so its exceptions reach the caller. Exceptions inside the try are dropped and leave
        /// the labels unchanged from that point.
        /// </summary>
        public void ReplacePosLabel(string PosPrinterTypeName)
        {
            MelreVex.Wireless.Client.ReportLocalizer posResource = new MelreVex.Wireless.Client.ReportLocalizer(PosPrinterTypeName, GetType());
            try
            {
                // The wait cursor covers the resource load. The finally block restores the default
                // cursor even when the load fails.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                Dictionary<string, string> resList = posResource.LabelsList;
                if (resList != null)
                {
                    foreach (KeyValuePair<string, string> reskv in resList)
                    {
                        // Update SortedDictionnary
                        if (posLabels.ContainsKey(reskv.Key) && posLabels[reskv.Key] != null)
                            posLabels[reskv.Key] = reskv.Value;
                    }
                }
            }
            catch (System.Exception ex)
            {}
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }
        /// <summary>
        /// Returns the session's current language code, read the same way POSPrinterInfo does.
        /// </summary>
        protected string GetSelectedLanguage()
        {
            return MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.CurrentLanguage.Code;
        }
        /// <summary>
        /// Exports every label into a resource file built from a template. Each value is prefixed
        /// "*RES*" and the same text is written as the comment. posLabels must already be filled,
        /// so at least one GetLocalizedPosLabel call must come first. Otherwise the loop throws,
        /// the catch swallows it, and no file is written.
        /// </summary>
        public void PrintOutReportControls()
        {
            System.Xml.XmlDocument xmlReport = new System.Xml.XmlDocument();
            try
            {
                // The template is read from a fixed subfolder under the application start-up
                // folder. The output below is written to the same subfolder.
                xmlReport.Load(Application.StartupPath + "\\fr-CA\\_ReportTemplate.fr-CA.resx");
                foreach (KeyValuePair<string, string> kv in posLabels)
                {
                    System.Xml.XmlElement resElmt = xmlReport.CreateElement("data");
                    System.Xml.XmlAttribute attrType = xmlReport.CreateAttribute("name");
                    attrType.Value = kv.Key;
                    System.Xml.XmlAttribute attrSpace = xmlReport.CreateAttribute("xml:space");
                    attrSpace.Value = "preserve";

                    resElmt.Attributes.Append(attrType);
                    resElmt.Attributes.Append(attrSpace);

                    System.Xml.XmlElement Value = xmlReport.CreateElement("value");
                    // The prefix marks each exported value. With the comment carrying the same
                    // text, an entry whose key is "Tax" gets "*RES*Tax: " in both places.
                    Value.InnerText = "*RES*" + kv.Value;

                    System.Xml.XmlElement Comment = xmlReport.CreateElement("comment");
                    Comment.InnerText = Value.InnerText;

                    resElmt.AppendChild(Value);
                    resElmt.AppendChild(Comment);

                    // LastChild of the document must be the root element of the template, because
                    // new data elements are appended to it. A trailing top-level node after the
                    // root would receive them instead or throw.
                    xmlReport.LastChild.AppendChild(resElmt);
                }
                // The file name uses the grandparent type's full name, matching the first resource
                // that FillPosLabels applies. A type without a grandparent throws here, and the
                // catch swallows that exception.
                xmlReport.Save(Application.StartupPath + "\\fr-CA\\" + GetType().BaseType.BaseType.FullName + ".fr-CA.resx");
            }
            catch (System.Exception ex)
            {
            }
        }
    }
    #endregion
}
