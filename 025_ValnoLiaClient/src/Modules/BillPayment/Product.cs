/*
 * Describes one product line, covering price limits, serials, stock, flags and read-only switches.
 * Serialize and DeSerialize convert it to and from XML with XmlSerializer. A product may carry a
 * nested Activation, which is written as an Activation element inside the Product XML. UnitPrice
 * and Description are aliases over SalePrice and ShortDescription, so writing either name of a
 * pair changes the same storage.
 */
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace ValnoLia.Client.Modules.BillPayment
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [XmlRoot( "Product" )]
    public class Product
    {
        [XmlElement("indexId")]
        public int indexId = -1;
        public string Active;
        [XmlElement("BundleID")]
        public int BundleID;
        public string CarrierName;
        public string CellPhoneNumber;
        public string ContractTerms;
        [XmlElement("Discount")]
        public decimal Discount;
        [XmlElement("Discounts")]
        public string Discounts;
        [XmlElement("StdDiscount")]
        public decimal StdDiscount;
        public string ESN;
        [XmlElement("ExtServiceinfo")]
        public string ExtServiceinfo;
        public string GuidID;
        public string GuidLinkedID;
        public int InventoryType;
        [XmlElement("MaxPrice")]
        public decimal MaxPrice;
        [XmlElement("MinPrice")]
        public decimal MinPrice;
        public string PhoneModel;
        [XmlElement("ProductCost")]
        public decimal ProductCost;
        [XmlElement("ProductID")]
        public int ProductID;
        [XmlElement("Quantity")]
        public int Quantity;
        [XmlElement("QuantityInStock")]
        public int QuantityInStock = 0;
        public decimal RealMinPrice;
        public decimal RealSalePrice;
        [XmlElement("SalePrice")]
        public decimal SalePrice;
        [XmlElement("StdPrice")]
        public decimal StdPrice;
        [XmlElement("ExtendedPrice")]
        public decimal ExtendedPrice;
        [XmlElement("Serial")]
        public string Serial;
        public string Serial2;
        public string Serial3;
        public string Serial4;
        public string Serviceinfo;
        public string ServicePlanName;
        [XmlElement("ShortDescription")]
        public string ShortDescription;
        public string SIM;
        [XmlElement("SKU")]
        public string SKU;
        public int SystemCategory;
        public int TaxCode;
        public string UPC;
        [XmlElement("ProductType")]
        public int ProductType = 0;
        [XmlElement("IsFinanced")]
        public bool IsFinanced { get; set; }
        [XmlElement("QUAVONIXId")]
        public string QUAVONIXId { get; set; }
        [XmlElement("IsVoidable")]
        public bool IsVoidable = true;
        [XmlElement("IsReturnable")]
        public bool IsReturnable = true;
        /// <summary>
        /// When this is null, XmlSerializer leaves the element out of the XML.
        /// </summary>
        [XmlElement("Activation")]
        public Activation Activation { get; set; }
        [XmlElement("IsTradeInProduct")]
        public bool IsTradeInProduct;
        [XmlElement("TradeInGradeCodeName")] 
        public string TradeInGradeCodeName;
        [XmlElement("ReasonCodeName")]
        public string ReasonCodeName;

        [XmlElement("ManufacturerId")]
        public int ManufacturerId { get; set; }
        [XmlElement("VendorId")]
        public int VendorId { get; set; }
        [XmlElement("CategoryId")]
        public int CategoryId { get; set; }
        [XmlElement("EdlpPrice")]
        public bool EdlpPrice { get; set; }
        [XmlElement("IsQuantityReadonly")]
        public bool IsQuantityReadonly;
        [XmlElement("IsDiscountReadonly")]
        public bool IsDiscountReadonly;
        [XmlElement("IsSalePriceReadonly")]
        public bool IsSalePriceReadonly;
        [XmlElement("IsShortDescriptionReadonly")]
        public bool IsShortDescriptionReadonly;
        [XmlElement("IsReasonCodeReadonly")]
        public bool IsReasonCodeReadonly;
        [XmlElement("ProcessOnClientSide")]
        public bool ProcessOnClientSide = false;
        /// <summary>
        /// Starts at 0 here, while Activation.CartBundleId starts at -1.
        /// </summary>
        [XmlElement("CartBundleId")]
        public int CartBundleId { get; set; }

        /// <summary>
        /// As a public read/write property, it is also serialized as a UnitPrice element holding
        /// the same value as SalePrice.
        /// </summary>
        public decimal UnitPrice
        {
            get { return this.SalePrice; }
            set { this.SalePrice = value; }
        }

        /// <summary>
        /// Like UnitPrice, it is written to XML as its own element beside ShortDescription.
        /// </summary>
        public string Description
        {
            get { return this.ShortDescription; }
            set { this.ShortDescription = value; }
        }

        /// <summary>
        /// The returned text's XML declaration names UTF-16, since it comes from a StringWriter.
        /// </summary>
        public string Serialize()
        {
            XmlSerializer serializer = new XmlSerializer( typeof( Product ) );
            StringBuilder builder = new StringBuilder();

            StringWriter writer = new StringWriter( builder );
            serializer.Serialize( writer, this );

            return builder.ToString();
        }

        /// <summary>
        /// Reads a Product together with any nested Activation and its plan options. Malformed text
        /// throws InvalidOperationException.
        /// </summary>
        public static Product DeSerialize( string text )
        {
            XmlSerializer serializer = new XmlSerializer( typeof( Product ) );
            StringReader reader = new StringReader( text );

            Product result = serializer.Deserialize( reader ) as Product;
            return result;
        }
    }
}
