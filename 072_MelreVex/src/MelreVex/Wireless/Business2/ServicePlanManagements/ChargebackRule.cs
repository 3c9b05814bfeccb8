/*
 * A mutable record for one chargeback rule of a carrier. It holds the matching criteria as strings
 * (contract type, term, phone category, phone, plan group, plan, tokenization), the chargeback
 * amount, and a list of IDs beside each criterion. Both constructors set Identity to -1. CopyTo
 * transfers the carrier, the criteria strings and the amount to another rule, but leaves that
 * rule's Identity and ID lists as they were.
 */
using System.Collections.Generic;
namespace MelreVex.Wireless.Business2.ServicePlanManagements
{
    public class ChargebackRule
    {

        #region Constructors

        /// <summary>
        /// All criteria and ID lists stay null and ChargebackAmount stays 0.
        /// </summary>
        public ChargebackRule(int carrierId)
        {
            this.CarrierID = carrierId;
            this.Identity = -1; //not persisted yet
        }

        /// <summary>
        /// Sets every criterion, but leaves the ID lists null.
        /// </summary>
        public ChargebackRule(
        int carrierID,
        string contractType,
        string contractTerm,
        string activatedPhoneCategory,
        string activatedPhone,
        string servicePlanGroup,
        string servicePlan,
        string tokenization,
        decimal chargebackAmount)
        {
            this.Identity = -1;
            this.CarrierID = carrierID;
            this.ContractType = contractType;
            this.ContractTerm = contractTerm;
            this.ActivatedPhoneCategory = activatedPhoneCategory;
            this.ActivatedPhone = activatedPhone;
            this.ServicePlanGroup = servicePlanGroup;
            this.ServicePlan = servicePlan;
            this.Tokenization = tokenization;
            this.ChargebackAmount = chargebackAmount;
        }


        #endregion

        public int Identity;

        public int CarrierID;
        
        public string ContractType;
        /// <summary>
        /// Each ID list holds values of any type and stays null until assigned.
        /// </summary>
        public List<object> ContractTypeIDs;
        
        public string ContractTerm;
        public List<object> ContractTermIDs;

        public string ActivatedPhoneCategory;
        public List<object> ActivatedPhoneCategoryIDs;

        public string ActivatedPhone;
        public List<object> ActivatedPhoneIDs;

        public string ServicePlanGroup;
        public List<object> ServicePlanGroupIDs;

        public string ServicePlan;
        public List<object> ServicePlanIDs;

        public string Tokenization;
        public decimal ChargebackAmount;

        /// <summary>
        /// The target keeps its own Identity and ID lists, so copying into a saved rule keeps its
        /// identity; a null target throws.
        /// </summary>
        public void CopyTo(ChargebackRule target)
        {
            target.CarrierID = this.CarrierID;
            target.ContractType = this.ContractType;
            target.ContractTerm = this.ContractTerm;
            target.ActivatedPhoneCategory = this.ActivatedPhoneCategory;
            target.ActivatedPhone = this.ActivatedPhone;
            target.ServicePlanGroup = this.ServicePlanGroup;
            target.ServicePlan = this.ServicePlan;
            target.Tokenization = this.Tokenization;
            target.ChargebackAmount = this.ChargebackAmount;
        }

    }
}
