/*
 * Builds a ProductCatalogResponse dataset from a cash-register product lookup. It adds one Product
 * row and one TargetProduct row for each product, copying most fields straight from the product
 * and setting some to fixed defaults. The method is static and keeps no state between calls.
 */
using System;
using System.Xml.Serialization;
using MelreVex.Wireless.Business.Sales;
namespace ValnoLia.ProductCatalogService.Contract
{
    public static class ProductCatalogDataSchemaConverter
    {
        /// <summary>
        /// An empty Products collection returns a dataset with no rows. A null lookUpResult fails
        /// on the Products access.
        /// </summary>
        public static ProductCatalogResponse ConvertFrom(CashRegisterProductLookUp lookUpResult)
        {
            ProductCatalogResponse dataSet = new ProductCatalogResponse();
            foreach (ProductDescription prod in lookUpResult.Products)
            {
                // If a table's NewRow does not return the typed row class, the "as" cast yields
                // null and the first assignment below throws.
                ProductCatalogResponse.ProductRow newProductRow = dataSet.Tables["Product"].NewRow() as ProductCatalogResponse.ProductRow;
                ProductCatalogResponse.TargetProductRow targetRow = dataSet.Tables["TargetProduct"].NewRow() as ProductCatalogResponse.TargetProductRow;
                newProductRow.Code = prod.ProductID.ToString();
                newProductRow.Cost = prod.ProductCost;
                // FullName and ShortName both take ShortDescription.
                newProductRow.FullName = prod.ShortDescription;
                newProductRow.ShortName = prod.ShortDescription;
                newProductRow.UPC = prod.UPC;
                newProductRow.UPCAlias = prod.UPCAlias;
                newProductRow.SKU = prod.SKU;
                // Category, receiving cost, reason and grade codes, Rest and TaxValue are not read
                // from the product; they are fixed to zero or Guid.Empty.
                newProductRow.ProductCategoryID = 0;
                newProductRow.VersionID = prod.ProductLastVersionID;
                newProductRow.InventoryTypeID = (int)prod.InventoryType;
                newProductRow.SystemCategoryID = prod.SystemCategory;
                newProductRow.LinkedReceivingCost = 0;
                newProductRow.MinPrice = prod.MinPrice;
                newProductRow.Price = prod.SalePrice;
                newProductRow.ReasonCodeId = Guid.Empty;
                newProductRow.GradeCodeId = 0;
                newProductRow.Rest = 0;
                newProductRow.TaxValue = 0;
                newProductRow.Serial = prod.Serial;
                newProductRow.DepartmentId = prod.DepartmentId;
                // The TargetProduct row links to its product only through this code, the ProductID
                // as a string.
                targetRow.ProductCode = newProductRow.Code;
                // NewRow rows belong to no table until they are added, so both Add calls come
                // after every field is set.
                dataSet.Tables["Product"].Rows.Add(newProductRow);
                dataSet.Tables["TargetProduct"].Rows.Add(targetRow);

            }

            return dataSet;
        }
    }
}
