/*
 * Turns plain search arguments from the client into catalog request objects and sends each one
 * through ProductLookUpFacade, returning the service response. Several inventory adjustment
 * builders fix VendorReferenceCode at "-1". Most serial and inventory adjustment builders read the
 * cost evaluation method from the Sales.CostEvaluationMethod configuration parameter on every
 * call, so a configuration change applies to the next lookup. The whitelist section works
 * separately. It decides, from the business type and document type, whether a product is checked
 * against the TalraFenWhiteList external service. When that check returns a result, its warning is
 * shown in a message box.
 */
using System;
using MelreVex.Wireless.Client;
using ValnoLia.ProductCatalogService.Contract;
using ValnoLia.Documents;
using System.Windows.Forms;
using Service.Facade.Interfaces;
using Vendor_Product_Catalog = ValnoLia.ProductCatalogService.Contract.Vendor_Product_Catalog;

namespace ValnoLia.Client.ProductCatalog
{
    public class ProductLookUpManager
    {
        #region Product LookUp

        public static ProductCatalogResponse OrderingProductLookUp(string searchText, string vendorRefCode)
        {            
            // Only the search text and vendor code are set; ordering lookups send no store or
            // document type.
            var request = new PurchaseOrderLookUpRequest {SearchText = searchText, VendorReferenceCode = vendorRefCode};
            return ProductLookUpFacade.OrderingLookUp(request);
        }

        public static ProductCatalogResponse ReceivingProductLookUp(string searchText, string vendorRefCode, int locationID)
        {
            // The location argument becomes StoreID on the request.
            var request = new PurchaseReceivingLookUpRequest { SearchText = searchText, VendorReferenceCode = vendorRefCode, StoreID = locationID };
            return ProductLookUpFacade.ReceivingLookUp(request);
        }

        public static ProductCatalogResponse ProductSerialLookUp(string searchText, string vendorRefCode, int locationID, int docType)
        {
            // The configuration value is cast to int while the request is built, so if the stored
            // value does not fit that cast, the exception is thrown here before any service call
            // is made.
            var request = new SerialLookUpRequest
                {
                    SearchText = searchText,
                    VendorReferenceCode = vendorRefCode,
                    StoreID = locationID,
                    DocumentTypeID = docType,
                    CostEvaluationMethod = (int)(Config.GetConfigurationParameter("Sales.CostEvaluationMethod"))
                };
            return ProductLookUpFacade.SerialLookUp(request);
        }

        public static ProductCatalogResponse ProductSerialListLookUp(byte[] fileArray, string fileName, string vendorRefCode, int locationID, int docType)
        {
            // SearchText is left unset because the search input here is the fileArray and fileName
            // that are handed to the facade beside the request.
            var request = new SerialLookUpRequest
            {                
                VendorReferenceCode = vendorRefCode,
                StoreID = locationID,
                DocumentTypeID = docType,
                CostEvaluationMethod = (int)(Config.GetConfigurationParameter("Sales.CostEvaluationMethod"))
            };
            return ProductLookUpFacade.SerialListLookUp(request, fileArray, fileName);
        }

        /// <summary>
        /// This overload also narrows the search to a bin. It differs from the four-argument
        /// version only by setting BinID, and both go to the same facade call.
        /// </summary>
        public static ProductCatalogResponse ProductSerialLookUp(string searchText, string vendorRefCode, int locationID, int docType, int BinID)
        {
            var request = new SerialLookUpRequest
            {
                SearchText = searchText,
                VendorReferenceCode = vendorRefCode,
                StoreID = locationID,
                BinID = BinID,
                DocumentTypeID = docType,
                CostEvaluationMethod = (int)(Config.GetConfigurationParameter("Sales.CostEvaluationMethod"))
            };
            return ProductLookUpFacade.SerialLookUp(request);
        }

        #region Inventory Adjustment
        /// <summary>
        /// VendorReferenceCode is fixed at "-1", while the reconciliation type and the
        /// IsSerialSearch flag, an int rather than a bool, are passed through from the caller.
        /// </summary>
        public static ProductCatalogResponse ProductInvAdjCountLookUp(string searchText, int locationId, int docType, int reconciliationTypeId, int IsSerialSearch)
        {
            var request = new InvAdjCountLookUpRequest
            {
                SearchText = searchText,
                VendorReferenceCode = "-1",
                StoreID = locationId,
                DocumentTypeID = docType,
                InventoryReconciliationTypeId = reconciliationTypeId,
                IsSerialSearch = IsSerialSearch,
                CostEvaluationMethod = (int)(Config.GetConfigurationParameter("Sales.CostEvaluationMethod"))
            };
            return ProductLookUpFacade.InvAdjCountLookUp(request);
        }

        /// <summary>
        /// Only the text and store are set, so DocumentTypeID, VendorReferenceCode,
        /// CostEvaluationMethod and the other fields are left unset for the blind count operation.
        /// </summary>
        public static ProductCatalogResponse ProductInvAdjBlindCountLookUp(string searchText, int locationId)
        {
            var request = new InvAdjCountLookUpRequest
            {
                SearchText = searchText,
                StoreID = locationId
            };
            return ProductLookUpFacade.InvAdjBlindCountLookUp(request);
        }

        /// <summary>
        /// Builds the same request as ProductInvAdjCountLookUp and calls the same facade method,
        /// InvAdjCountLookUp, so the two send identical calls for identical arguments.
        /// </summary>
        public static ProductCatalogResponse ProductInvAdjSubLookUp(string searchText, int locationId, int docType, int reconciliationTypeId, int IsSerialSearch)
        {
            var request = new InvAdjCountLookUpRequest
            {
                SearchText = searchText,
                VendorReferenceCode = "-1",
                StoreID = locationId,
                DocumentTypeID = docType,
                InventoryReconciliationTypeId = reconciliationTypeId,
                IsSerialSearch = IsSerialSearch,
                CostEvaluationMethod = (int)(Config.GetConfigurationParameter("Sales.CostEvaluationMethod"))
            };
            return ProductLookUpFacade.InvAdjCountLookUp(request);
        }

        /// <summary>
        /// In this serial list variant of the sub lookup, the file takes the place of SearchText
        /// and the request goes to InvAdjSubSerialListLookUp rather than InvAdjCountLookUp.
        /// </summary>
        public static ProductCatalogResponse ProductInvAdjSubLookUpBySerialList(byte[] fileArray, string fileName, int locationId, int docType, int reconciliationTypeId, int IsSerialSearch)
        {
            var request = new InvAdjCountLookUpRequest
            {
                VendorReferenceCode = "-1",
                StoreID = locationId,
                DocumentTypeID = docType,
                InventoryReconciliationTypeId = reconciliationTypeId,
                IsSerialSearch = IsSerialSearch,
                CostEvaluationMethod = (int)(Config.GetConfigurationParameter("Sales.CostEvaluationMethod"))
            };
            return ProductLookUpFacade.InvAdjSubSerialListLookUp(request, fileArray, fileName);
        }

        /// <summary>
        /// This overload takes a vendor code instead of the reconciliation type and serial flag.
        /// Those two fields stay unset, and the caller's vendor code replaces the "-1" used by the
        /// other overload.
        /// </summary>
        public static ProductCatalogResponse ProductInvAdjSubLookUpBySerialList(byte[] fileArray, string fileName, string vendorRefCode, int locationId, int docType)
        {
            var request = new InvAdjCountLookUpRequest
            {
                VendorReferenceCode = vendorRefCode,
                StoreID = locationId,
                DocumentTypeID = docType,
                CostEvaluationMethod = (int)(Config.GetConfigurationParameter("Sales.CostEvaluationMethod"))
            };
            return ProductLookUpFacade.InvAdjSubSerialListLookUp(request, fileArray, fileName);
        }


        /// <summary>
        /// The reconciliation type and the serial-search flag are pinned to 0 here rather than
        /// taken from the caller.
        /// </summary>
        public static ProductCatalogResponse ProductInvAdjLookUp(string searchText, int locationId, int docType)
        {
            var request = new InvAdjCountLookUpRequest
            {
                SearchText = searchText,
                VendorReferenceCode = "-1",
                StoreID = locationId,
                DocumentTypeID = docType,
                InventoryReconciliationTypeId = 0,
                IsSerialSearch = 0,
                CostEvaluationMethod = (int)(Config.GetConfigurationParameter("Sales.CostEvaluationMethod"))
            };
            return ProductLookUpFacade.InvAdjLookUp(request);
        }

        /// <summary>
        /// Unlike the other inventory adjustment builders, this one fixes CostEvaluationMethod at
        /// -1 instead of reading configuration, so changing Sales.CostEvaluationMethod does not
        /// affect this lookup.
        /// </summary>
        public static ProductCatalogResponse ProductInvAdjLookUpBySerialList(byte[] fileArray, string fileName, int locationId, int docType)
        {
            var request = new InvAdjCountLookUpRequest
            {
                VendorReferenceCode = "-1",
                StoreID = locationId,
                DocumentTypeID = docType,
                InventoryReconciliationTypeId = 0,
                IsSerialSearch = 0,
                CostEvaluationMethod = -1
            };
            return ProductLookUpFacade.InvAdjSerialListLookUp(request, fileArray, fileName);
        }

        /// <summary>
        /// Uses a SerialLookUpRequest and the general serial lookup operation, not an inventory
        /// adjustment request, with the vendor code fixed at "-1".
        /// </summary>
        public static ProductCatalogResponse ProductInvAdjSerialLookUp(string searchText, int locationId, int docType)
        {
            var request = new SerialLookUpRequest
            {
                SearchText = searchText,
                VendorReferenceCode = "-1",
                StoreID = locationId,
                DocumentTypeID = docType,
                CostEvaluationMethod = (int)(Config.GetConfigurationParameter("Sales.CostEvaluationMethod"))
            };
            return ProductLookUpFacade.SerialLookUp(request);
        }

        #endregion Inventory Adjustment
        #region Vendor Catalog
        /// <summary>
        /// A straight pass-through; the vendor is given as a string here, while
        /// VendorProductCatalogGetID takes it as an int.
        /// </summary>
        public static ValnoLia.ProductCatalogService.Contract.Vendor_Product_Catalog.VendorCategoriesSchema.VendorCategoriesResponceDataTable VendorCategoriesSelect(bool WithAllItems, string Vendor)
        {
            return ProductLookUpFacade.GetVendorCategories(WithAllItems, Vendor);            
        }

        public static VendorCatalogResponce VendorProductCatalogSelect(string Vendor, string SearchCriteria, string Category)
        {
            return ProductLookUpFacade.GetVendorProductCatalog(new VendorCatalogRequest { VendorID = Vendor, SearchCriteria = SearchCriteria, Category = Category });
        }

        public static ProductCatalogItem[] VendorProductCatalogLookup(string Vendor, string SearchCriteria)
        {
            return ProductLookUpFacade.GetVendorProductCatalogLookup(new VendorCatalogRequest { VendorID = Vendor, SearchCriteria = SearchCriteria });
        }

        /// <summary>
        /// Returns only the ID field. The response is dereferenced directly, so a null response
        /// from the facade raises NullReferenceException in this method.
        /// </summary>
        public static int VendorProductCatalogGetID(int VendorID, string SKU)
        {            
            return ProductLookUpFacade.GetVendorProductID(new ProductVendorRequest { VendorID = VendorID, SKU = SKU }).ID;
        }
        #endregion
        #region Invoicing
        /// <summary>
        /// The product id is sent as the request's SearchText, and the location becomes LocationId
        /// rather than the StoreID used by the other lookups.
        /// </summary>
        public static ProductCatalogResponse InvoicingProductLookup(string ProductId, int locationId, int CustomerId, int  docType)
        {
            var request = new InvoicingLookupRequest
            {
                SearchText = ProductId,
                LocationId = locationId,
                CustomerId = CustomerId,
                docType = docType
            };
            return ProductLookUpFacade.InvoicingProductLookup(request);
        }
        #endregion
        #endregion Product LookUp
        #region whitelist
        /// <summary>
        /// The check runs only for the retailer business type and for activation orders, invoices
        /// and sales orders; every other case returns before any service is contacted.
        /// </summary>
        public static void CheckProductInWhiteList(int systemCategoryId, string upc, string productId, WirelessDocument document)
        {
            if (systemCategoryId != (int)MelreVex.Wireless.Business.BusinessType.Retailer)
                return;

            // Both values stay 0 unless the switch sets them. For an invoice with ReceiverCode 42
            // this gives customerCode 42 and vendorId 0, and vendorId is read only on the
            // activation order path further down.
            int customerCode = 0;
            int vendorId = 0;
            switch (document.DocumentTypeID)
            {
                case (int)DocumentType.ActivationOrder:
                    customerCode = document.ReceiverCode; //retailer
                    vendorId = document.SenderCode;
                    break;
                case (int)DocumentType.Invoice:
                case (int)DocumentType.SalesOrder:
                    customerCode = document.ReceiverCode; //retailer
                    break;
                default:
                    return;
            }
            // Both conditions must hold: the external service is installed and activated, and its
            // SwitchedOnForStore setting read for customerCode is exactly the string "1". Any
            // other value skips the check.
            if (WirelessClient.ApplicationClient.Instance.workingWithExternalServices.isServiceInstalledAndActivated("TalraFenWhiteList") && WirelessClient.ApplicationClient.Instance.workingWithExternalServices.GetByStore("TalraFenWhiteList", "SwitchedOnForStore", customerCode) == "1")
            {
                // The whitelist call goes through the product manager's service client, not
                // through the catalog facade used by the lookups above.
                var warningMessage = TransportFacade.GetProductManager().ServiceOperation<WhiteListInfo>(o =>
                    {
                        // Invoices and sales orders always use the UPC-only check. Activation
                        // orders use it too unless the ValidateByUPC setting, read with store 0,
                        // is exactly "0"; only then are the product id and vendor sent.
                        if(document.DocumentTypeID != (int)DocumentType.ActivationOrder || WirelessClient.ApplicationClient.Instance.workingWithExternalServices.GetByStore("TalraFenWhiteList", "ValidateByUPC", 0) != "0")
                            return o.CheckProductInWhiteList(upc, null, null);
                        // Convert.ToInt32 throws FormatException when productId is not numeric and
                        // turns a null productId into 0.
                        return o.CheckProductInWhiteList(upc, Convert.ToInt32(productId), vendorId);
                    }, null);
                // A null result means there is nothing to report. Otherwise the warning is shown,
                // and since the method returns void, the caller gets no signal beyond the dialog.
                if (warningMessage != null)
                {
                    MessageBox.Show(warningMessage.WarningMsg, ResManager.DefaultMessageCaption, MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                }
            }
        }
        #endregion whitelist
    }
}
