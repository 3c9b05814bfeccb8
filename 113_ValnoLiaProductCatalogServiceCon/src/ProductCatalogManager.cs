/*
 * Serializable contract classes for catalog lookups, made of public fields and parameterless
 * constructors. The request types form an inheritance chain: PurchaseOrderLookUpRequest, then
 * PurchaseReceivingLookUpRequest, then SerialLookUpRequest. Each level adds its own fields to
 * those it inherits.
 */
using System;
namespace ValnoLia.ProductCatalogService.Contract
{
    [global::System.Serializable()]
    public class PurchaseOrderLookUpRequest : LookUpRequest
    {
        public string VendorReferenceCode;

    }

    [global::System.Serializable()]
    public class PurchaseReceivingLookUpRequest : PurchaseOrderLookUpRequest
    {
        public int StoreID;
    }

    [global::System.Serializable()]
    public class SerialLookUpRequest : PurchaseReceivingLookUpRequest
    {
        public int DocumentTypeID;
        public int CostEvaluationMethod;
        public int BinID;
        public SerialLookUpRequest()
        {
            // A new SerialLookUpRequest starts with BinID at -1, while DocumentTypeID and
            // CostEvaluationMethod keep the int default of 0.
            this.BinID = -1;
        }
    }

    [global::System.Serializable()]
    public class ProductVendorRequest
    {
        public int VendorID;
        public string SKU;

        public ProductVendorRequest()
        {

        }
    }

    [global::System.Serializable()]
    public class ProductVendorResponce
    {
        public int ID;

        public ProductVendorResponce()
        {
            
        }
    }

    /// <summary>
    /// A flat item record. NextReceiveDate is kept as a string, not a DateTime.
    /// </summary>
    [global::System.Serializable()]
    public class ProductCatalogItem
    {
        public string SKU;
        public string UPC;
        public string ShortName;
        public string FullName;
        public decimal Price;
        public bool IsItemUniversal;
        public bool IsItemBluetooth;
        public bool IsItem2p5mm;
        public int InventoryType;
        public string Category;
        public string Picture;
        public int RestQuantity;
        public string NextReceiveDate;
        public bool IsActual;

        public ProductCatalogItem() { }
    }
}
