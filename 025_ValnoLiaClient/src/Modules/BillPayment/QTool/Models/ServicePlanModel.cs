/*
 * Flattens a ServicePlan into a data contract holding its id, group name, plan name, optional
 * monthly fee and first plan code.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using MelreVex.Wireless.Business2.ServicePlanManagements;

namespace ValnoLia.Client.Modules.BillPayment.QTool.Models
{
    [ComVisible(true)]
    [DataContract(Name = "servicePlan")]
    [Serializable]
    public class ServicePlanModel
    {
        public ServicePlanModel(ServicePlan servicePlan)
        {
            Id = servicePlan.Identity;
            // GroupName is null when the plan has no owner group.
            GroupName = servicePlan.OwnerServicePlanGroup?.Name;
            Name = servicePlan.ServicePlanName;
            // MonthlyFee is null unless MonthlyFeeSpecified is set, so a specified fee of 0 stays
            // distinct from an unspecified one.
            MonthlyFee = servicePlan.MonthlyFeeSpecified ? servicePlan.MonthlyFee : (decimal?)null;
            // PlanCodes must not be null. Only the first code is kept, and an empty array gives an
            // empty PlanCode.
            PlanCode = servicePlan.PlanCodes.Length > 0 ? servicePlan.PlanCodes[0].Code : "";
        }

        [DataMember(Name = "id")]
        public int Id { get; set; }

        [DataMember(Name = "groupName")]
        public string GroupName { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "monthlyFee")]
        public decimal? MonthlyFee { get; set; }

        [DataMember(Name = "planCode")]
        public string PlanCode { get; set; }
    }
}
