using System.Collections.Generic;
using System.ServiceModel;

namespace ValnoLia.Modules.Contract.OfferBookCategory
{
    [ServiceContract]
    public interface IOfferBookCategory
    {
        [OperationContract]
        OfferBook_ProductCategorySchema GetData();

        /// <summary>
        /// Saves the changed categories; the reply is the service's result text.
        /// </summary>
        [OperationContract]
        string SaveData(OfferBook_ProductCategorySchema data);

        /// <summary>
        /// Deletes the categories marked deleted in the schema; the reply is "False" when they
        /// cannot be deleted.
        /// </summary>
        [OperationContract]
        string TryToDeleteData(OfferBook_ProductCategorySchema data);

        /// <summary>
        /// The category codes, in the order of the ProductCategory rows of GetData.
        /// </summary>
        [OperationContract]
        List<string> GetList();

        /// <summary>The ID of the category with the given code and name.</summary>
        [OperationContract]
        int GetCategoryID(string categoryCode, string categoryName);

        [OperationContract]
        string GetCategoryName(int categoryID);

        [OperationContract]
        string GetCategoryCode(int categoryID);
    }
}
