/*
 * Carries one customer's data for XML exchange. Serialize writes it with XmlSerializer under a
 * Customer root, and the static DeSerialize reads such text back. Fields marked XmlIgnore never
 * reach the XML, while public fields without attributes, such as DisplayName and ReferralID, are
 * still written under their own names. Many address and contact fields are typed object, so their
 * elements carry an xsi:type attribute naming the stored value's type.
 */
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace ValnoLia.Client.Modules.BillPayment
{
    [System.Runtime.InteropServices.ComVisible( true )]
    [XmlRoot( "Customer" )]
    public class Customer
    {
        [XmlElement("indexId")]
        public int indexId = -1;
        [XmlElement("CustomerID")]
        public int CustomerID = -1;
        public string DisplayName = string.Empty;
        [XmlElement("FirstName")]
        public string FirstName = string.Empty;
        [XmlElement("LastName")]
        public string LastName = string.Empty;
        [XmlElement("PrimaryPhone")]
        public string PrimaryPhone;
        [XmlElement("AccountType")]
        public string AccountType;
        [XmlElement("AddressCity")]
        public object AddressCity;
        [XmlElement("AddressState")]
        public object AddressState;
        [XmlElement("AddressStreetOne")]
        public object AddressStreetOne;
        [XmlElement("AddressStreetTwo")]
        public object AddressStreetTwo;
        [XmlElement("AddressZip")]
        public object AddressZip;
        [XmlElement("ShippingAddressCity")]
        public object ShippingAddressCity;
        [XmlElement("ShippingAddressState")]
        public object ShippingAddressState;
        [XmlElement("ShippingAddressStreetOne")]
        public object ShippingAddressStreetOne;
        [XmlElement("ShippingAddressStreetTwo")]
        public object ShippingAddressStreetTwo;
        [XmlElement("ShippingAddressZip")]
        public object ShippingAddressZip;
        [XmlElement("CompanyName")]
        public string CompanyName;
        public object DandBNumber;
        public object CreditLimit;
        /// <summary>
        /// Fields marked XmlIgnore, like this one, do not survive a Serialize and DeSerialize round
        /// trip and come back null.
        /// </summary>
        [XmlIgnore]
        public object DOB;
        [XmlIgnore]
        public object DriverLicenseNumber;
        [XmlIgnore]
        public object DriverLicenseState;
        [XmlElement("Email")]
        public object Email;
        [XmlIgnore]
        public object Fax;
        [XmlElement("MI")]
        public object MI;
        [XmlIgnore]
        public object Notes;
        [XmlElement("SSN")]
        public object SSN;
        [XmlElement("WorkPhone")]
        public object WorkPhone;
        [XmlElement("PAN")]
        public string PAN;
        [XmlElement("IsNotTax")]
        public bool IsNotTax = false;
        public bool IsReadonly;
        [XmlElement("ReferenceNumber")]
        public string ReferenceNumber;
        [XmlElement("CustomerBillingTypesID")]
        public string CustomerBillingTypesID;
        public string ReferralID = string.Empty;

        /// <summary>
        /// The returned text declares UTF-16 encoding because it is produced through a
        /// StringWriter.
        /// </summary>
        public string Serialize()
        {
            XmlSerializer serializer = new XmlSerializer( typeof( Customer ) );
            StringBuilder builder = new StringBuilder();

            StringWriter writer = new StringWriter( builder );
            serializer.Serialize( writer, this );

            return builder.ToString();
        }

        /// <summary>
        /// Malformed text or a different root element makes Deserialize throw
        /// InvalidOperationException.
        /// </summary>
        public static Customer DeSerialize( string text )
        {
            XmlSerializer serializer = new XmlSerializer( typeof( Customer ) );
            StringReader reader = new StringReader( text );

            Customer result = serializer.Deserialize( reader ) as Customer;
            return result;
        }
    }
}
