using System;
using System.Collections.Generic;

namespace ValnoLia.Client.CreditChecks
{
    /// <summary>
    /// An activation handed to the activation screen: the customer, the device, the account, the
    /// plan with its options and the amounts, plus how the screen processes it.
    /// </summary>
    public class Activation
    {
        private readonly List<PlanOption> _planOptions = new List<PlanOption>();

        public Activation()
        {
            Id = Guid.NewGuid();
            CarrierID = -1;
            ContractTerm = -1;
            ContractTypeID = -1;
            PlanID = -1;
            CartBundleId = -1;
            ActivationDate = DateTime.Today;
        }

        /// <summary>Identifies this activation.</summary>
        public Guid Id { get; set; }

        public Customer Customer { get; set; }

        public string AccountNumber { get; set; }
        public string MobileNumber { get; set; }
        public DateTime ActivationDate { get; set; }

        public string ESN { get; set; }
        public string IMEI { get; set; }
        public string SIM { get; set; }

        public int CarrierID { get; set; }
        public int PlanID { get; set; }
        public string PlanCode { get; set; }
        public string PlanDescription { get; set; }
        public decimal MonthlyFee { get; set; }

        /// <summary>The contract term; -1 when none is chosen.</summary>
        public int ContractTerm { get; set; }

        /// <summary>The contract type; -1 when none is chosen.</summary>
        public int ContractTypeID { get; set; }

        /// <summary>When set, the screen takes the first contract term of the plan.</summary>
        public bool IsUseFirstContractTerm { get; set; }

        public decimal Deposit { get; set; }
        public decimal PaidOutDeposit { get; set; }

        public string RefuseReason { get; set; }
        public string ActivatedEmail { get; set; }
        public bool IsFinanced { get; set; }
        public string QUAVONIXId { get; set; }

        /// <summary>The cart bundle the activation belongs to; -1 when none.</summary>
        public int CartBundleId { get; set; }

        /// <summary>The external service's own data for this activation.</summary>
        public string ExtServiceInfo { get; set; }

        public ActivationProcessingData ProcessingData { get; set; }

        public List<PlanOption> PlanOptions
        {
            get { return _planOptions; }
        }

        /// <summary>Whether a plan option with the given service plan option ID is on the activation.</summary>
        public bool ContainsPlanOption(int id)
        {
            return GetPlanOption(id) != null;
        }

        /// <summary>The plan option with the given service plan option ID, or null.</summary>
        public PlanOption GetPlanOption(int id)
        {
            foreach (PlanOption option in _planOptions)
            {
                if (option.ID == id)
                {
                    return option;
                }
            }
            return null;
        }
    }
}
