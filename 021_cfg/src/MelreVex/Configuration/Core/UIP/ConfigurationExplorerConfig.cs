/*
 * Builds a tree of groups, nodes and pages from a screen configuration XML file and keeps it as a
 * shared instance. It also reads and writes the POS equipment section of a local terminal file.
 * Configure reads the file and walks Groups/Group, Nodes/Node and Pages/Page through the Create
 * methods. It replaces the shared instance only at the end, so a read or parse failure leaves the
 * previous one in place. Instance hands out an empty config until Configure has run, and
 * LocalFilePath picks the terminal file used by the equipment methods.
 */
using System;
using System.IO;
using System.Xml;
using MelreVex.Configuration.Core.Helpers;
using System.Windows.Forms;

using ValnoLia.Client.Opos;

namespace MelreVex.Configuration.Core.UIP
{
	public class ConfigurationExplorerConfig
	{
		/// <summary>
		/// Shared instance; Configure replaces it wholesale, and the first read of Instance creates
		/// an empty one if Configure never ran.
		/// </summary>
		private static ConfigurationExplorerConfig _instance;
		private ConfigurationGroupCollection _groups;
        /// <summary>
        /// Cached terminal file path; it is discarded and resolved again on every read while it is
        /// empty or names no existing file.
        /// </summary>
        private static string _localFilePath;

		internal ConfigurationExplorerConfig()
		{}

		public static ConfigurationExplorerConfig Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new ConfigurationExplorerConfig();
				}
				return _instance;
			}
		}

        public static string LocalFilePath
        {
            get
            {
                // Until the file exists, this search repeats on each get. A path set through the
                // setter that points at a missing file is therefore dropped on the next read.
                if (string.IsNullOrEmpty(_localFilePath) || !File.Exists(_localFilePath))
                {
                    string oldConfigPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory);
                    string newConfigPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    // The preferred folder is a fixed subfolder of the user's Personal folder,
                    // created if needed. If creation fails or the Personal folder is unknown, the
                    // application base directory is used instead.
                    if (!string.IsNullOrEmpty(newConfigPath))
                    {
                        if (!System.IO.Directory.Exists(newConfigPath + @"\ValnoLia"))
                        {
                            try
                            {
                                System.IO.Directory.CreateDirectory(newConfigPath + @"\ValnoLia");
                                newConfigPath += @"\ValnoLia";
                            }
                            catch { newConfigPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase.TrimEnd('\\'); }
                        }
                        else
                            newConfigPath += @"\ValnoLia";
                    }
                    else
                        newConfigPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase.TrimEnd('\\');

                    // Replace swaps every occurrence of Desktop in the common desktop path for the
                    // subfolder name, e.g. C:\Users\Public\Desktop becomes a folder directly under
                    // C:\Users\Public.
                    if (!string.IsNullOrEmpty(oldConfigPath)) { oldConfigPath = oldConfigPath.Replace("Desktop", "ValnoLia"); }
                    else { oldConfigPath = newConfigPath; }
                    if (!System.IO.Directory.Exists(oldConfigPath))
                    { System.IO.Directory.CreateDirectory(oldConfigPath); }

                    string newFileName = newConfigPath + @"\terminal.xml.config";
                    string oldFileName = oldConfigPath + @"\terminal.xml.config";

                    // The Personal-folder file wins when present; otherwise the desktop-derived
                    // path is used whether or not that file exists.
                    if (File.Exists(newFileName))
                        _localFilePath = newFileName;
                    else if (File.Exists(oldFileName))
                        _localFilePath = oldFileName;
                    else
                        _localFilePath = oldFileName;
                }
                return _localFilePath;
            }
            set
            {
                _localFilePath = value;
            }
        }

		public ConfigurationGroupCollection Groups
		{
			get 
				{
					if (_groups == null)
					{
						_groups = new ConfigurationGroupCollection();
					}
					return _groups;
		}
		}

        public static void Configure(string xmlFileName)
        {
            string sectionStr = string.Empty;
            // The argument is opened as a file; IO and XmlException errors propagate and leave
            // _instance unchanged.
            using (StreamReader streamReader = new StreamReader(xmlFileName))
            {
                sectionStr = streamReader.ReadToEnd();
            }

            ConfigurationExplorerConfig config = new ConfigurationExplorerConfig();
            XmlDocument configurationDocument = GetConfigurationXmlDocument(sectionStr);

            // The Groups element is found by name at any depth, and only its direct Group children
            // are read; without it the new config has no groups.
            if (GetGroupsNode(configurationDocument) != null)
            {
                foreach (XmlNode groupNode in GetGroupList(GetGroupsNode(configurationDocument)))
                {
                    config.Groups.Add(CreateConfigurationGroup(groupNode));
                }
            }
            // Assigned last, so Instance returns either the previous config or a fully built one.
            _instance = config;
        }

        public static void Configure()
        {
            // Uses the terminal file path resolved by LocalFilePath as the screen configuration
            // file.
            Configure(LocalFilePath);
        }

        public static XmlNodeList GetCashDrawers()
        {
            XmlDocument terminalDocument = GetTerminalDocument();
            // Null means the terminal file could not be read; malformed XML still throws from
            // parsing.
            if (terminalDocument == null) { return null; }
            return terminalDocument.SelectNodes("./NewDataSet/POSEquipment/CashDrawers");
        }

        public static XmlDocument GetPosXmlDocument()
        {
            // Returns a new empty document; SavePOSXMLDocument reads its content from a
            // POSEquipment element at the document root.
            return new XmlDocument();
        }

        public static XmlNodeList GetReceiptPrinters()
        {
            XmlDocument terminalDocument = GetTerminalDocument();
            if (terminalDocument == null) { return null; }
            return terminalDocument.SelectNodes("./NewDataSet/POSEquipment/ReceiptPrinters");
        }


        public static bool SavePOSXMLDocument( XmlDocument posDocument )
        {
            // Any failure returns false without saving: an unreadable or malformed terminal file,
            // no NewDataSet root, or no POSEquipment element in posDocument.
            try
            {
                XmlDocument terminalDocument = GetTerminalDocument();
                if (terminalDocument.SelectSingleNode("./NewDataSet/POSEquipment") == null)
                {
                    // Creates POSEquipment under NewDataSet when it is missing, so the InnerXml
                    // copy below has a target.
                    terminalDocument.SelectSingleNode("./NewDataSet").AppendChild(terminalDocument.CreateNode(XmlNodeType.Element, "POSEquipment", null));
                }
                // Replaces all children of the terminal file's POSEquipment with those of the
                // supplied one; attributes on the terminal element stay as they were.
                terminalDocument.SelectSingleNode("./NewDataSet/POSEquipment").InnerXml = posDocument.SelectSingleNode("./POSEquipment").InnerXml;
                terminalDocument.Save(LocalFilePath);
            }
            catch { return false; }
            return true;
        }

		internal static ConfigurationGroup CreateConfigurationGroup(XmlNode groupNode)
		{
            // Missing title or tooltip attributes become empty strings; a Group with no Nodes
            // child yields a group with no nodes.
            ConfigurationGroup group = new ConfigurationGroup(XmlHelper.GetXmlAttribute(groupNode, "title"),
                                                              XmlHelper.GetXmlAttribute(groupNode, "tooltip"));
			if (GetNodes(groupNode) != null)
			{
                foreach (XmlNode configurationNodeXmlNode in GetNodeList(GetNodes(groupNode)))
                {
                    // ConfigurationNodeCollection.Add drops a node equal to one already in the
                    // group, so repeated Node elements can collapse into one.
                    group.ConfigurationNodes.Add(CreateConfigurationNode(configurationNodeXmlNode));
                }
			}
			return group;
		}

        internal static ConfigurationNode CreateConfigurationNode(XmlNode configurationNodeXmlNode)
        {
            ConfigurationNode node = new ConfigurationNode(
                XmlHelper.GetXmlAttribute(configurationNodeXmlNode, "title"),
                XmlHelper.GetXmlAttribute(configurationNodeXmlNode, "tooltip"),
                XmlHelper.GetXmlAttribute(configurationNodeXmlNode, "imageFileName"),
                XmlHelper.GetXmlAttribute(configurationNodeXmlNode, "permissionSignature"));

            if (GetPagesNode(configurationNodeXmlNode) != null)
            {
                // Pages are added before the node is returned, so the page count that
                // ConfigurationNode.Equals compares is final when the group deduplicates it.
                foreach (XmlNode pageXmlNode in GetPagesList(GetPagesNode(configurationNodeXmlNode)))
                {
                    node.RegisteredPages.Add(CreateConfigurationPage(pageXmlNode));
                }
            }
            return node;
        }

        internal static ConfigurationPage CreateConfigurationPage(XmlNode pageNode)
        {
            return new ConfigurationPage(
            XmlHelper.GetXmlAttribute(pageNode, "title"),
            XmlHelper.GetXmlAttribute(pageNode, "type"));
        }

        internal static XmlDocument GetConfigurationXmlDocument(string xmlConfig)
        {
            XmlDocument result = new XmlDocument();
            // LoadXml throws XmlException on malformed input, which GetPosDocument and
            // GetTerminalDocument pass on to their callers.
            result.LoadXml(xmlConfig);
            return result;
        } 
		
		internal static XmlNodeList GetGroupList(XmlNode groupsNode)
		{
			return groupsNode.SelectNodes("./Group");
		}
		
		internal static XmlNode GetGroupsNode(XmlDocument configurationScreenDocument)
		{
            // The leading // matches an element of this name at any depth; the first match in
            // document order is used.
            return configurationScreenDocument.SelectSingleNode("//MelreVex.Wireless.ConfigurationExplorer/Groups");
		}

		internal static XmlNodeList GetNodeList(XmlNode nodeNode)
		{
			return nodeNode.SelectNodes("./Node");
		}

		internal static XmlNode GetNodes(XmlNode groupNode)
		{
			return groupNode.SelectSingleNode("./Nodes");
		}

		internal static XmlNodeList GetPagesList(XmlNode pagesNode)
		{
			return pagesNode.SelectNodes("./Page");
		}

		internal static XmlNode GetPagesNode(XmlNode nodeNode)
		{
			return nodeNode.SelectSingleNode("./Pages");
		}

        /// <summary>
        /// Read the configuration xml file(POS_equipment_info.xml) and returns an XmlDocument object
        /// </summary>
        /// <returns>XmlDocument</returns>
        private static XmlDocument GetPosDocument()
        {
            string sectionStr = string.Empty;
            try {

                // Only the read is guarded: a missing or locked file returns null, while parse
                // errors throw.
                using (StreamReader streamReader = new StreamReader(PosEquipmentInfo.FilePath))
                {
                    sectionStr = streamReader.ReadToEnd();
                }
            }
            catch { return null; }
            return GetConfigurationXmlDocument(sectionStr);
        }

        /// <summary>
        /// Read the configuration xml file(terminal.xml.config) and returns an XmlDocument object
        /// </summary>
        /// <returns>XmlDocument</returns>
        private static XmlDocument GetTerminalDocument()
        {
            XmlDocument result = new XmlDocument();
            string sectionStr = string.Empty;
            try 
            {
                using (StreamReader streamReader = new StreamReader(LocalFilePath))
                {
                    sectionStr = streamReader.ReadToEnd();
                }
            }
            catch { return null; }
            return GetConfigurationXmlDocument(sectionStr);
        }
	}
}
