/*
 * Receives one product line as a data contract and turns it into a ProductItem through
 * ConvertToProductItem. The carrier, contract, plan, plan option, ExtPrice and Upc fields are
 * carried on the request, but none of them is copied into the ProductItem.
 */
using ValnoLia.Common.Calculation.Entities;
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace ValnoLia.Client.Modules.BillPayment.QTool.Models
{
    [ComVisible(true)]
    [DataContract(Name = "productTaxRequestDataModel")]
    [Serializable]
    public class ProductTaxRequestDataModel
    {
        public ProductTaxRequestDataModel()
        { }

        /// <summary>
        /// Serialized as id, not productId.
        /// </summary>
        [DataMember(Name = "id")]
        public int ProductId { get; set; }

        [DataMember(Name = "upc")]
        public string Upc { get; set; }

        [DataMember(Name = "imei")]
        public string Imei { get; set; }

        [DataMember(Name = "discountAmount")]
        public decimal DiscountAmount { get; set; }

        [DataMember(Name = "discountPromoAmount")]
        public decimal DiscountPromoAmount { get; set; }

        [DataMember(Name = "equipmentRebate")]
        public decimal EquipmentRebate { get; set; }

        [DataMember(Name = "cost")]
        public decimal Cost { get; set; }

        [DataMember(Name = "isCellPhone")]
        public bool IsCellPhone { get; set; }

        [DataMember(Name = "retailPrice")]
        public decimal RetailPrice { get; set; }

        [DataMember(Name = "extPrice")]
        public decimal ExtPrice { get; set; }

        [DataMember(Name = "isFinanced")]
        public bool IsFinanced { get; set; }

        [DataMember(Name = "carrierId")]
        public int CarrierId { get; set; }

        [DataMember(Name = "contractTypeId")]
        public int ContractTypeId { get; set; }

        [DataMember(Name = "contractTermId")]
        public int ContractTermId { get; set; }

        [DataMember(Name = "servicePlanId")]
        public int ServicePlanId { get; set; }

        /// <summary>
        /// ConvertToProductItem does not read this; it sets the item's unit price from RetailPrice.
        /// </summary>
        [DataMember(Name = "unitPrice")]
        public decimal UnitPrice { get; set; }

        [DataMember(Name = "planOptionList")]
        public string PlanOptionList { get; set; }

        public ProductItem ConvertToProductItem()
        {
            // The two discounts are summed: a discount of 10 plus a promo of 5 gives
            // DiscountAmount 15. Quantity is fixed at 1 and Taxable at true, and IsActivation
            // mirrors IsCellPhone.
            var returning = new ProductItem
            {
                DiscountAmount = DiscountAmount + DiscountPromoAmount,
                EquipmentRebateAmount = EquipmentRebate,
                Id = ProductId,
                ProductCost = Cost,
                IsActivation = IsCellPhone,
                Quantity = 1,
                RetailPrice = RetailPrice,
                Serial = Imei,
                Taxable = true,
                UnitPrice = RetailPrice,
                IsFinanced = IsFinanced
            };

            return returning;
        }
    }
}
