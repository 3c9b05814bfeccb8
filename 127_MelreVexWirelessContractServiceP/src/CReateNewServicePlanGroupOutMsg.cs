/*
 * Serializable message class whose only data is one public int field.
 */
using System;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    [Serializable]
    public class CreateNewServicePlanGroupOutMsg
    {
        /// <summary>
        /// Stays zero unless a caller assigns it; nothing here checks its value.
        /// </summary>
        public int NewServicePlanGroupIdentity;
        public CreateNewServicePlanGroupOutMsg()
        {
        }
    }
    
}
