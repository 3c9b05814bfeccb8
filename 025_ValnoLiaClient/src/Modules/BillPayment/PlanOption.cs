/*
 * Holds one plan option's code, description, monthly fee and identifier. It serves as an item of
 * Activation.PlanOptions and is serialized along with it.
 */
using System.Xml.Serialization;

namespace ValnoLia.Client.Modules.BillPayment
{
    [System.Runtime.InteropServices.ComVisible( true )]
    [XmlRoot( "PlanOption" )]
    public class PlanOption
    {
        [XmlElement("Code")]
        public string Code;

        [XmlElement("Description")]
        public string Description;

        [XmlElement("MonthlyFee")]
        public decimal MonthlyFee;

        [XmlElement("ID")]
        public int ID = -1;

        /// <summary>
        /// XmlSerializer needs this parameterless constructor to create instances when reading XML.
        /// </summary>
        public PlanOption()
        {
        }

        /// <summary>
        /// Leaves ID at its -1 default.
        /// </summary>
        public PlanOption( string code, string desc, decimal monthlyFee )
        {
            Code = code;
            Description = desc;
            MonthlyFee = monthlyFee;
        }

        public PlanOption( string code, string desc, decimal monthlyFee, int id )
        {
            Code = code;
            Description = desc;
            MonthlyFee = monthlyFee;
            ID = id;
        }
    }
}
