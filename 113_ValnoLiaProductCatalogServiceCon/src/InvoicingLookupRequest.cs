/*
 * Adds integer customer, location and docType filters to the inherited SearchText, all as public
 * fields that serialization includes.
 */
using System;
using System.ServiceModel;
using System.Data.SqlClient;

namespace ValnoLia.ProductCatalogService.Contract
{
    [Serializable]
    public class InvoicingLookupRequest : LookUpRequest
    {
        public int CustomerId;
        public int LocationId;
        public int docType;
    }
}
