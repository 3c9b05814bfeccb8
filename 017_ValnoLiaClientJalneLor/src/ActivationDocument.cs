using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace ValnoLia.Client.JalneLor
{
    /// <summary>
    /// The activation data the JalneLor web site hands back as XML: the customer, the device
    /// (MEID), the account, the service plan with its features, and the amounts to charge.
    /// </summary>
    public class ActivationDocument
    {
        private readonly Dictionary<string, string> _features = new Dictionary<string, string>();

        public ActivationDocument()
        {
        }

        /// <summary>
        /// Reads the document from the site's XML: each value is the element of the same name
        /// under the root, and Features holds one child element per feature code. Malformed XML
        /// throws XmlException.
        /// </summary>
        public ActivationDocument(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            XmlElement root = doc.DocumentElement;

            FirstName = Read(root, "FirstName");
            LastName = Read(root, "LastName");
            Mobilephone = Read(root, "Mobilephone");
            HomePhone = Read(root, "HomePhone");
            Street = Read(root, "Street");
            City = Read(root, "City");
            Province = Read(root, "Province");
            PostalCode = Read(root, "PostalCode");
            AccountNumber = Read(root, "AccountNumber");
            MEID = Read(root, "MEID");
            ServicePlanCode = Read(root, "ServicePlanCode");
            BillAmount = ReadDecimal(root, "BillAmount");
            WalletAmount = ReadDecimal(root, "WalletAmount");

            XmlElement features = root["Features"];
            if (features != null)
            {
                foreach (XmlNode node in features.ChildNodes)
                {
                    if (node.NodeType == XmlNodeType.Element)
                    {
                        _features[node.Name] = node.InnerText;
                    }
                }
            }
        }

        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Mobilephone { get; set; }
        public string HomePhone { get; set; }
        public string Street { get; set; }
        public string City { get; set; }
        public string Province { get; set; }
        public string PostalCode { get; set; }
        public string AccountNumber { get; set; }
        public string MEID { get; set; }
        public string ServicePlanCode { get; set; }

        /// <summary>The plan's features, by feature code.</summary>
        public Dictionary<string, string> Features
        {
            get { return _features; }
        }

        /// <summary>The bill amount to pay; the caller fills it from the server when needed.</summary>
        public decimal BillAmount { get; set; }

        /// <summary>The amount to put on the customer's wallet.</summary>
        public decimal WalletAmount { get; set; }

        private static string Read(XmlElement root, string name)
        {
            XmlElement element = root[name];
            return element == null ? string.Empty : element.InnerText;
        }

        private static decimal ReadDecimal(XmlElement root, string name)
        {
            string text = Read(root, name);
            return text.Length == 0 ? 0m : decimal.Parse(text, CultureInfo.InvariantCulture);
        }
    }
}
