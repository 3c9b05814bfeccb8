/*
 * Carries a single service plan id, serialized as servicePlanId, as a data contract with no other
 * members.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace ValnoLia.Client.Modules.BillPayment.QTool.Models
{
    [ComVisible(true)]
    [DataContract(Name = "planOptionModelsRequestData")]
    [Serializable]
    public class PlanOptionModelsRequestData
    {
        public PlanOptionModelsRequestData()
        { }

        [DataMember(Name = "servicePlanId")]
        public int ServicePlanId { get; set; }
    }


}
