/*
 * Holds a product's tax value, discount amount and equipment rebate as a data contract, with an
 * optional in-stock quantity.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace ValnoLia.Client.Modules.BillPayment.QTool.Models
{
    [ComVisible(true)]
    [DataContract(Name = "taxModel")]
    [Serializable]
    public class TaxModel
    {
        [DataMember(Name = "taxValue")]
        public decimal TaxValue { get; set; }

        [DataMember(Name = "discountAmount")]
        public decimal DiscountAmount { get; set; }

        [DataMember(Name = "equipmentRebate")]
        public decimal EquipmentRebate { get; set; }

        /// <summary>
        /// Nullable, so a model whose quantity is never set serializes null rather than 0.
        /// </summary>
        [DataMember(Name = "inStockQuantity")]
        public int? InStockQuantity { get; set; }

        public TaxModel()
        { }

    }
}
