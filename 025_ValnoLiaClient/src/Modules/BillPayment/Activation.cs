/*
 * Holds one phone activation's data in public fields and properties. Serialize and the static
 * DeSerialize convert it to and from XML with XmlSerializer, and Parse builds it from a
 * '^'-separated record. Plan options live in the PlanOptions list: the two Add methods fill it,
 * and GetPlanOption and PlanOptionCount read it back. Field initializers supply defaults, mostly
 * -1, empty strings, zero or fixed flags, and Parse overwrites part of them. A parsed object
 * differs from a fresh one in having IsNewActivation set to "N".
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace ValnoLia.Client.Modules.BillPayment
{
    [System.Runtime.InteropServices.ComVisible( true )]
    [XmlRoot( "Activation" )]
    public class Activation
    {
        [XmlElement("indexId")]
        public int indexId = -1;

        [XmlElement("ActivationDate")]
        public string ActivationDate = System.DateTime.Today.ToString();

        [XmlElement("AccountNumber")]
        public string AccountNumber = string.Empty;

        [XmlElement("Mobilephone")]
        public string Mobilephone = string.Empty;

        [XmlElement("ServicePlanCode")]
        public string ServicePlanCode = string.Empty;

        [XmlElement("ServicePlanDescription")]
        public string ServicePlanDescription = string.Empty;

        [XmlElement("MonthlyFee")]
        public decimal MonthlyFee = (decimal)0.0;

        [XmlElement("Deposit")]
        public decimal Deposit = (decimal)0.0;

        [XmlElement("PaidOutDeposit")]
        public decimal PaidOutDeposit = (decimal)0.0;

        [XmlElement("CarrierID")]
        public int CarrierID = -1;

        [XmlElement("ContractTerm")]
        public int ContractTerm = -1;

        [XmlElement("ContractTermValue")]
        public int ContractTermValue = -1;

        [XmlElement("ContractTypeMask")]
        public string ContractTypeMask = "activation";

        [XmlElement("ContractTypeID")]
        public int ContractTypeID = -1;

        [XmlElement("MEID")]
        public string MEID = string.Empty;

        [XmlElement("ESN")]
        public string ESN = string.Empty;

        [XmlElement("IMEI")]
        public string IMEI = string.Empty;

        [XmlElement("PlanID")]
        public int PlanID = -1;

        [XmlElement("SIM")]
        public string SIM = string.Empty;

        [XmlElement("IsNewActivation")]
        public string IsNewActivation = "Y";

        [XmlElement("ActivatedEmail")]
        public string ActivatedEmail = string.Empty;

        [XmlElement("RefuseReason")]
        public string RefuseReason = string.Empty;

        [XmlElement("ActivationScreenMessage")]
        public string ActivationScreenMessage = "";

        [XmlElement("CloseActivationScreen")]
        public bool CloseActivationScreen = true;

        [XmlElement("DefaultTabIndex")]
        public int DefaultTabIndex = 0;

        [XmlElement("ExtServiceinfo")]
        public string ExtServiceinfo;

        [XmlElement("ReconcileOnClientSide")]
        public bool ReconcileOnClientSide = true;

        [XmlElement("ReconcileOnServerSide")]
        public bool ReconcileOnServerSide = false;

        [XmlElement("CheckExternalPlanOptions")]
        public bool CheckExternalPlanOptions = true;

        [XmlElement("WarnIfESNNotInStock")]
        public bool WarnIfESNNotInStock;

        [XmlElement("WarnIfSIMNotInStock")]
        public bool WarnIfSIMNotInStock;

        [XmlElement("StopProcessIfStockPhoneNotInStock")]
        public bool StopProcessIfStockPhoneNotInStock = false;

        [XmlElement("IsFinanced")]
        public bool IsFinanced { get; set; }

        [XmlElement("QUAVONIXId")]
        public string QUAVONIXId { get; set; }

        /// <summary>
        /// Because XmlElement is on the list, each option is written as its own sibling element
        /// named PlanOptions, with no wrapping element around them.
        /// </summary>
        [XmlElement("PlanOptions")]
        public List<PlanOption> PlanOptions = new List<PlanOption>();

        [XmlElement("CarrierName")]
        public string CarrierName { get; set; }

        [XmlElement("ContractTypeName")]
        public string ContractTypeName { get; set; }

        /// <summary>
        /// This public read/write property has no XmlElement attribute, but XmlSerializer still
        /// writes it under its own name.
        /// </summary>
        public int PlanGroupId { get; set; }

        public int PlanOptionGroupId { get; set; }

        [XmlElement("CustomerPhone")]
        public string CustomerPhone { get; set; }

        /// <summary>
        /// Counts PlanOptions at the moment of the call; XmlIgnore keeps it out of the XML.
        /// </summary>
        [XmlIgnore]
        public int PlanOptionCount { get { return PlanOptions.Count; } }

        public void AddPlanOption( string code, string desc, decimal monthlyFee )
        {
            PlanOptions.Add( new PlanOption( code, desc, monthlyFee ) );
        }

        public void AddPlanOptionWithId( string code, string desc, decimal monthlyFee, int id )
        {
            PlanOptions.Add( new PlanOption( code, desc, monthlyFee, id ) );
        }

        /// <summary>
        /// Indexes the list directly, so an index outside 0 to PlanOptionCount - 1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public PlanOption GetPlanOption( int index )
        {
            return PlanOptions[ index ];
        }

        [XmlElement("IsQuantityReadonly")]
        public bool IsQuantityReadonly;

        [XmlElement("IsDiscountReadonly")]
        public bool IsDiscountReadonly;

        [XmlElement("IsSalePriceReadonly")]
        public bool IsSalePriceReadonly;

        [XmlElement("IsShortDescriptionReadonly")]
        public bool IsShortDescriptionReadonly;

        [XmlElement("CartBundleId")]
        public int CartBundleId = -1;

        /// <summary>
        /// Builds the XML in memory through a StringWriter over a StringBuilder. The returned
        /// text's XML declaration names UTF-16, because that is the encoding StringWriter reports.
        /// </summary>
        public string Serialize()
        {
            XmlSerializer serializer = new XmlSerializer( typeof( Activation ) );
            StringBuilder builder = new StringBuilder();

            StringWriter writer = new StringWriter( builder );
            serializer.Serialize( writer, this );

            return builder.ToString();
        }

        /// <summary>
        /// Reads text produced by Serialize into a new object, and elements missing from the text
        /// keep the initializer defaults. Text that is not well-formed XML with an Activation root
        /// makes Deserialize throw InvalidOperationException.
        /// </summary>
        public static Activation DeSerialize( string text )
        {
            XmlSerializer serializer = new XmlSerializer( typeof( Activation ) );
            StringReader reader = new StringReader( text );

            Activation result = serializer.Deserialize( reader ) as Activation;
            return result;
        }

        /// <summary>
        /// Blank or null input gives null. Otherwise the record needs at least 32 fields, since
        /// index 31 is read, and fields 16, 27 and 28 must be integers, or int.Parse throws
        /// FormatException. Fields not taken from the record are set to the same values their
        /// initializers give.
        /// </summary>
        public static Activation Parse( string activationString )
        {
            if ( string.IsNullOrWhiteSpace(activationString) ) 
                return null;
            else
            {
                Activation activation = new Activation();
                // Example: "a^^c" gives three entries, "a", "" and "c"; consecutive separators
                // yield empty strings, so the positions of later fields never shift.
                string[] param = activationString.Split( '^' );
                activation.indexId = -1;
                activation.ActivationDate = param[ 4 ];
                activation.AccountNumber = string.Empty;
                activation.Mobilephone = param[ 21 ];
                activation.ServicePlanCode = string.Empty;
                activation.ServicePlanDescription = string.Empty;
                decimal fee;
                // A fee is read first with a period as decimal separator and no group separators;
                // one that fails is read in the current culture, then tried again there with any
                // period turned into a comma, so "12.50" becomes "12,50"; if all fail, fee stays 0.
                if ( !decimal.TryParse( param[ 31 ], NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out fee )
                    && !decimal.TryParse( param[ 31 ], out fee ) )
                {
                    decimal.TryParse( param[ 31 ].Replace(".", ","), out fee );
                }
                activation.MonthlyFee = fee;
                activation.Deposit = (decimal)0.0;
                activation.PaidOutDeposit = (decimal)0.0;
                activation.CarrierID = int.Parse( param[ 28 ] );
                activation.ContractTerm = int.Parse( param[ 27 ] );
                activation.ContractTypeID = -1;
                activation.MEID = string.Empty;
                // The same record field feeds both ESN and IMEI.
                activation.ESN = param[17];
                activation.IMEI = param[17];
                activation.PlanID = int.Parse( param[ 16 ] );
                activation.SIM = param[22];
                // Marks the parsed activation as not new, unlike the "Y" default.
                activation.IsNewActivation = "N";
                activation.CustomerPhone = param[20];

                return activation;
            }
        }
    }
}
