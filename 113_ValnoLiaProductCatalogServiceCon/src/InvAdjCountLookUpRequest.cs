/*
 * Request carrying four integer criteria on top of those inherited from
 * PurchaseReceivingLookUpRequest, all as public fields that serialization includes.
 */
using System;
using System.ServiceModel;
using System.Data.SqlClient;

namespace ValnoLia.ProductCatalogService.Contract
{
    [Serializable]
    public class InvAdjCountLookUpRequest : PurchaseReceivingLookUpRequest
    {
        public int InventoryReconciliationTypeId;
        public int DocumentTypeID;
        public int IsSerialSearch;
        public int CostEvaluationMethod;
    }     
}
