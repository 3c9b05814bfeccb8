using System;
using System.ServiceModel;

namespace ValnoLia.Contract.QBIntegration
{
    /// <summary>
    /// The chart of accounts service: the accounts and how the system accounts map to them per
    /// location, product, category, department and adjustment code. COAService holds its client.
    /// </summary>
    [ServiceContract]
    public interface IChartOfAccountManagerService
    {
        /// <summary>
        /// The system accounts of the request's group with the account mapped to each.
        /// </summary>
        [OperationContract]
        ConfigAccountsSchema GetAccountMapping(ConfigAccountsRequestSchema request);

        /// <summary>
        /// Saves the changed mappings; ApplyMethod says how each propagates to other locations.
        /// </summary>
        [OperationContract]
        void SaveAccountMapping(ConfigAccountsModifySchema request);

        /// <summary>
        /// The accounts mapped to the adjustment codes at the location; a null code asks for every
        /// adjustment code.
        /// </summary>
        [OperationContract]
        ConfigAdjAccountsSchema GetAdjAccountMapping(int locationID, Guid? adjustmentCodeGUID);

        /// <summary>
        /// The chart of accounts with the account types.
        /// </summary>
        [OperationContract]
        ChartOfAccountResponseSchema GetChartOfAccounts();

        /// <summary>
        /// Adds or changes an account and returns it (ID -1 with the error in AccountNumber when
        /// refused).
        /// </summary>
        [OperationContract]
        ChartOfAccountResponseSchema ModifyAccount(ChartOfAccountModifySchema request);
    }
}
