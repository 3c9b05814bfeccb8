/*
 * Builds a serializable product view from one of two sources. The constructor copies a
 * Ps_ProductsItem, and CopyDataFrom overwrites fields from a ProductDescription and returns the
 * same instance. The two paths fill different fields: only CopyDataFrom sets Tax, TaxList and SKU,
 * and only the constructor sets CategoryId. ExtPrice is only ever zeroed, by the constructor. Both
 * paths derive IsCellPhone by comparing SystemCategory with the CellPhone system category.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using MelreVex.Business;
using MelreVex.Wireless.Business.Entities.Product;
using MelreVex.Wireless.Business.Sales;
using C = ValnoLia.Documents.UI.Dictionaries.DictionarySource;

namespace ValnoLia.Client.Modules.BillPayment.QTool.Models
{
    [ComVisible(true)]
    [Serializable]
    [DataContract(Name = "product")]
    public class ProductModel
    {
        public ProductModel()
        {}

        [DataMember(Name = "id")]
        public int Id { get; set; }

        [DataMember(Name = "imei")]
        public string Imei { get; set; }

        [DataMember(Name = "upc")]
        public string Upc { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        [DataMember(Name = "cost")]
        public decimal Cost { get; set; }

        [DataMember(Name = "retailPrice")]
        public decimal RetailPrice { get; set; }

        [DataMember(Name = "discount")]
        public decimal Discount { get; set; }

        [DataMember(Name = "equipmentRebate")]
        public decimal EquipmentRebate { get; set; }

        [DataMember(Name = "extPrice")]
        public decimal ExtPrice { get; set; }

        [DataMember(Name = "tax")]
        public decimal Tax { get; set; }

        /// <summary>
        /// IsFinanced and IsCellPhone have private setters, so only the constructor and
        /// CopyDataFrom assign them.
        /// </summary>
        [DataMember(Name = "isFinanced")]
        public bool IsFinanced { get; private set; }

        [DataMember(Name = "isCellPhone")]
        public bool IsCellPhone { get; private set; }

        [DataMember(Name = "categoryId")]
        public int? CategoryId { get; set; }

        [DataMember(Name = "isActive")]
        public bool IsActive { get; set; }

        [DataMember(Name = "sku")]
        public string SKU { get; set; }

        [DataMember(Name = "systemCategory")]
        public int SystemCategory { get; set; }

        [DataMember(Name = "inventoryType")]
        public int InventoryType { get; set; }

        /// <summary>
        /// Excluded from the data contract, so it never appears in serialized output. CopyDataFrom
        /// assigns the array reference and does not copy its elements.
        /// </summary>
        [IgnoreDataMember]
        public Tuple<int, decimal, decimal>[] TaxList { get; set; }


        public ProductModel(Ps_ProductsItem x)
        {
            ProductSerialInfo psInfo = null;
            if (x.Serials != null)
            {
                // A null Serials list is skipped. Cast throws if any serial is not a
                // ProductSerialInfo, and the first active serial supplies the IMEI.
                psInfo = x.Serials.Cast<ProductSerialInfo>().FirstOrDefault(y => y.Active);

            }
            Id = x.ID;
            Cost = x.ProductCost;
            CategoryId = x.CategoryCode;
            IsCellPhone = x.SystemCategory == (int)C.SystemCategory.CellPhone;
            RetailPrice = x.RetailSalePrice;
            ExtPrice = 0M;
            Discount = 0M;
            EquipmentRebate = 0M;
            Description = x.ShortDescription;
            Upc = x.UPC;
            IsFinanced = false;
            // Without an active serial, Imei gets a new GUID string, so two products built from
            // the same item get different values.
            Imei = psInfo!=null? psInfo.SerialID.ToString():Guid.NewGuid().ToString();
            IsActive = x.IsActive;
            SystemCategory = x.SystemCategory;
            InventoryType = x.InventoryType;
        }

        public ProductModel CopyDataFrom(ProductDescription pd)
        {
            // A null pd leaves every field as it was and still returns this.
            if (pd != null)
            {
                Id = pd.ProductID;
                Cost = pd.ProductCost;
                IsCellPhone = pd.SystemCategory == (int)C.SystemCategory.CellPhone;
                RetailPrice = pd.SalePrice;
                Discount = pd.Discount;
                EquipmentRebate = pd.EquipmentRebate;
                Description = pd.ShortDescription;
                Upc = pd.UPC;
                IsFinanced = pd.IsFinanced;
                Tax = (decimal)pd.TaxValue;
                TaxList = pd.TaxList;
                Imei = pd.Serial;
                // Only the exact string Y counts as active; null, lowercase y or any other value
                // gives false.
                IsActive = pd.Active == "Y";
                SKU = pd.SKU;
                SystemCategory = pd.SystemCategory;
                InventoryType = (int) pd.InventoryType;
            }

            return this;
        }

    }
}
