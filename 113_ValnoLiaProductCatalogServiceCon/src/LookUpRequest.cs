/*
 * Base lookup request holding one public SearchText field, which derived requests inherit.
 */
using System;
using System.ServiceModel;
using System.Data.SqlClient;


namespace ValnoLia.ProductCatalogService.Contract
{
    [Serializable]
    public class LookUpRequest
    {
        public string SearchText;
    }
}
