using System.Collections.Generic;
using System.ServiceModel;
using WW.Common.Data;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// Server contract for service plans, their groups and options.
    /// </summary>
    [ServiceContract()]
    public partial interface IServicePlanManager
    {
        /// <summary>
        /// The plan types a service plan can take.
        /// </summary>
        [OperationContract]
        WirelessDataSet LoadPlanTypes();

        /// <summary>
        /// The feature types a plan option can take.
        /// </summary>
        [OperationContract]
        WirelessDataSet LoadFeatureTypes();

        [OperationContract]
        WirelessDataSet LoadAccountTypes();

        /// <summary>
        /// The line types; the screens pass 1 for plans and 0 for plan options.
        /// </summary>
        [OperationContract]
        WirelessDataSet LoadLineTypes(int type);

        /// <summary>
        /// The account category names of the account type.
        /// </summary>
        [OperationContract]
        List<string> LoadCategories(int accountTypeId);

        /// <summary>
        /// The names of the given account categories within the account type.
        /// </summary>
        [OperationContract]
        List<string> LoadCategoryNames(int accountTypeId, List<int> categoryIds);

        /// <summary>
        /// The identities of the categories named in the XML list (&lt;Root&gt;&lt;item&gt;name&lt;/item&gt;...&lt;/Root&gt;).
        /// </summary>
        [OperationContract]
        List<int> LoadCategoryIDs(string xmlItems);

        [OperationContract]
        List<int> LoadServicePlanCategoryIDs(int servicePlanId);

        [OperationContract]
        List<int> LoadServicePlanOptionCategoryIDs(int servicePlanOptionId);

        /// <summary>
        /// Stores the plan's account categories (an XML list of identities); isAll applies every one.
        /// </summary>
        [OperationContract]
        bool UpdateServicePlansAccCategory(int servicePlanId, string xmlItemsIDs, bool isAll);

        [OperationContract]
        bool UpdateServicePlanOptionsAccCategory(int servicePlanOptionId, string xmlItemsIDs, bool isAll);
    }
}
