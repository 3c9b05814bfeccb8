/*
 * Describes fee actions read from XML: FeeModelsContainer maps a Settings root, and each of its
 * repeated Action elements becomes a FeeModel. The retail price is not part of the XML or the data
 * contract. SetPrice looks it up by SKU through an IFeePriceProvider and returns the same
 * instance, so it can be chained.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValnoLia.Client.BillPayment.QTool.Providers;

namespace ValnoLia.Client.Modules.BillPayment.QTool.Models
{
    [ComVisible(true)]
    [DataContract(Name = "Action")]
    [XmlRoot("Action")]
    [Serializable]
    public class FeeModel
    {
        [XmlElement("ProductSKU")]
        [DataMember(Name = "ProductSKU")]
        public string SKU { get; set; }

        [XmlElement("Code")]
        [DataMember(Name = "Code")]
        public string Code { get; set; }

        [XmlElement("IncludeFee")]
        [DataMember(Name = "IncludeFee")]
        public bool IncludeFee { get; set; }

        [XmlElement("Mandatory")]
        [DataMember(Name = "Mandatory")]
        public bool IsMandatory { get; set; }

        [XmlElement("FeeRetailPriceMsg")]
        [DataMember(Name = "FeeRetailPriceMsg")]
        public string FeeRetailPriceMsg { get; set; }

        /// <summary>
        /// Only SetPrice assigns this, so it reads 0 until SetPrice has run.
        /// </summary>
        [XmlIgnore]
        public decimal FeeRetailPrice { get; private set; }

        [XmlElement("ActionName")]
        [DataMember(Name = "ActionName")]
        public string Name { get; set; }

        public FeeModel SetPrice(IFeePriceProvider priceProvider)
        {
            try
            {
                FeeRetailPrice = priceProvider.GetPriceBy(this.SKU);
            }
            catch (Exception)
            {
                // Any exception from the provider is caught here, not rethrown. The price becomes
                // 0 and the message is replaced with text naming the SKU, so the fee carries a 0
                // price from then on.
                FeeRetailPrice = 0;
                FeeRetailPriceMsg = $"\"{this.SKU}\" SKU for a fee product is incorrect. Price for this product won't be added to quote.";
            }
            return this;
        }

        public FeeModel()
        { }
    }

    [ComVisible(true)]
    [XmlRoot("Settings")]
    [Serializable]
    public class FeeModelsContainer
    {
        /// <summary>
        /// XmlSerializer fills this public list with one FeeModel for each Action element under
        /// Settings.
        /// </summary>
        [XmlElement("Action")]
        public List<FeeModel> ModelsList = new List<FeeModel>();

        public FeeModelsContainer()
        { }
    }
}
