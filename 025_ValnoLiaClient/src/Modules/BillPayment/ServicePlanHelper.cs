using System;
using System.Linq;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Client;

namespace ValnoLia.Client.Modules.BillPayment
{
    /// <summary>
    /// Ties the service plan and plan options a bill-payment provider hands in with an activation
    /// to the store's own records, so the activation screen finds them by id: the plan by one of
    /// its plan codes, each plan option by its code. An activation whose plan is not found, or an
    /// option whose code is not found, is left as the provider sent it.
    /// </summary>
    internal static class ServicePlanHelper
    {
        /// <summary>
        /// Resolves the plan from the server (not from the client's cache) and sets PlanID; the
        /// option codes are matched against the plan's option codes as the server keeps them
        /// (the codes the activation screen lists for each option). serviceCode names the
        /// provider the activation comes from.
        /// </summary>
        public static void ReconcileServicePlanOnServerSide(Activation activation, string serviceCode)
        {
            ServicePlan plan = FindServicePlan(activation, false);
            if (plan == null)
                return;

            activation.PlanID = plan.Identity;

            var codes = TransportFacade.GetServicePlanManager()
                .ServiceOperation(o => o.LoadServicePlanOptionCodes4ServicePlan(plan.Identity), null);
            if (codes == null || codes.ServicePlanOptionCodes == null)
                return;

            foreach (PlanOption option in activation.PlanOptions)
            {
                var code = codes.ServicePlanOptionCodes.FirstOrDefault(c => SameCode(c.Name, option.Code));
                if (code != null)
                    option.ID = code.ServicePlanOptionID;
            }
        }

        /// <summary>
        /// Matches the option codes against the plan options of the plan in the client's cache
        /// (their PlanOptionCode). PlanID is left as it is: the activation screen resolves the
        /// plan code itself. serviceCode names the provider the activation comes from.
        /// </summary>
        public static void ReconcileServicePlanOnClientSide(Activation activation, string serviceCode)
        {
            ServicePlan plan = FindServicePlan(activation, true);
            if (plan == null || plan.ServicePlanOptions == null)
                return;

            foreach (PlanOption option in activation.PlanOptions)
            {
                foreach (ServicePlanOpion2ServicePlan item in plan.ServicePlanOptions)
                {
                    if (item.PlanOption != null && SameCode(item.PlanOption.PlanOptionCode, option.Code))
                    {
                        option.ID = item.PlanOption.Identity;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The plan of the activation's PlanID, or else the plan one of whose plan codes is the
        /// activation's ServicePlanCode; null when there is neither.
        /// </summary>
        private static ServicePlan FindServicePlan(Activation activation, bool withCache)
        {
            int planID = activation.PlanID;
            if (planID <= 0 && !string.IsNullOrEmpty(activation.ServicePlanCode))
            {
                foreach (ServicePlan plan in ServicePlanDictionary.All)
                {
                    if (plan.PlanCodes != null && plan.PlanCodes.Any(c => c.Code == activation.ServicePlanCode))
                    {
                        planID = plan.Identity;
                        break;
                    }
                }
            }
            return planID > 0 ? ServicePlanDictionary.GetServicePlanByID(planID, withCache) : null;
        }

        private static bool SameCode(string code, string otherCode)
        {
            return !string.IsNullOrEmpty(code)
                && string.Equals(code.Trim(), (otherCode ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase);
        }
    }
}
