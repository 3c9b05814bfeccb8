using System;
using System.Data;

namespace ValnoLia.Client.CreditChecks
{
    /// <summary>
    /// Entry point of the credit checks for the screens that list or open the check sites.
    /// </summary>
    public static class CreditCheckComponent
    {
        /// <summary>
        /// The credit check sites (columns ID and Name) as the server lists them.
        /// </summary>
        public static DataTable GetCheckSites()
        {
            return CreditChecksManager.GetCreditCheckListStatic().Tables["CheckSites"];
        }
    }
}
