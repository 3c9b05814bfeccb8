/*
 * Defines the serializable models for carriers, categories and contract terms that the data
 * provider returns. Each model copies its fields from a business record or data row in its
 * constructor. DataContract and DataMember names fix the JSON keys the models are written with.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using WW.Common.Data;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Business2;
using MelreVex.Wireless.Business.Sales;
using ValnoLia.Client.Modules.BillPayment.Providers;
using WirelessClient;

namespace ValnoLia.Client.Modules.BillPayment.QTool.Models
{
    /// <summary>
    /// JSON serialization model for CarrierModel
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    [DataContract(Name = "carrier")]
    public class CarrierModel
    {
        /// <summary>
        /// JSON keys are the DataMember names ("id", "name", "referenceNumber"), not the property
        /// names.
        /// </summary>
        [DataMember(Name = "id")]
        public int Id { get; set; }
        [DataMember(Name = "name")]
        public string Name { get; set; }
        [DataMember(Name = "referenceNumber")]
        public string ReferenceNumber { get; set; }

        public CarrierModel() { }

        /// <summary>
        /// Copies the carrier's identity, name and reference number. The reference number is what
        /// the provider compares against its dealer-fee carrier codes.
        /// </summary>
        public CarrierModel(Carrier x)
        {
            this.Id = x.Identity;
            this.Name = x.Name;
            this.ReferenceNumber = x.ReferenceNumber;
        }
    }

    /// <summary>
    /// JSON serialization model for CategoryModel
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    [DataContract(Name = "сategory")]
    public class CategoryModel
    {
        public CategoryModel() { }
        /// <summary>
        /// Maps the row's DepartmentCode to DepartmentId, which the provider uses to group
        /// categories under departments.
        /// </summary>
        public CategoryModel(WirelessDataSet.ps_CategoriesRow ps_CategoriesRow)
        {
            DepartmentId = ps_CategoriesRow.DepartmentCode;
            Id = ps_CategoriesRow.ID;
            Name = ps_CategoriesRow.CategoryName;

        }
        [DataMember(Name = "id")]
        public int Id { get; set; }
        [DataMember(Name = "name")]
        public string Name { get; set; }
        /// <summary>
        /// The constructor never fills Products; QToolDataProvider sets it after matching products
        /// by category.
        /// </summary>
        [DataMember(Name = "products")]
        public ProductModel[] Products { get; set; }
        [DataMember(Name = "departmentId")]
        public int DepartmentId { get; set; }
    }

    /// <summary>
    /// JSON serialization model for ContractTermModel
    /// match to .carriercontractterms
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    [DataContract(Name = "contractTerm")]
    public class ContractTermModel
    {
        public ContractTermModel() { }
        /// <summary>
        /// Copies the term's identity, length and default flag; only active terms reach this
        /// constructor from the provider.
        /// </summary>
        public ContractTermModel(CarrierContractTerm contractTerm)
        {
            Id = contractTerm.Identity;
            Term = contractTerm.Term;
            IsDefault = contractTerm.IsDefault;
        }

        [DataMember(Name = "id")]
        public int Id { get; set; }
        /// <summary>
        /// Term holds the numeric length that the provider sorts terms by.
        /// </summary>
        [DataMember(Name = "term")]
        public int Term { get; set; }
        [DataMember(Name = "isDefault")]
        public bool IsDefault { get; set; }
    }
}
