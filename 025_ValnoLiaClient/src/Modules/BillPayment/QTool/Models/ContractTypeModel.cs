/*
 * Carries a contract type as a data contract, filled from a CarrierContractType and then refined
 * by two chainable setters that each return the same instance. SetIsWithPayment flags the type
 * when its reference number appears in a given list. SetDealerFee attaches the first matching
 * fee's retail price and message. The price comes from FeeModel.FeeRetailPrice, which only
 * FeeModel.SetPrice assigns, so fees must be priced before SetDealerFee runs or the dealer fee
 * stays 0.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Linq;
using MelreVex.Wireless.Business2.ServicePlanManagements;

namespace ValnoLia.Client.Modules.BillPayment.QTool.Models
{
    [ComVisible(true)]
    [DataContract(Name = "contractType")]
    [Serializable]
    public class ContractTypeModel
    {
        public ContractTypeModel()
        { }

        public ContractTypeModel(CarrierContractType carrierContractType)
        {
            Id = carrierContractType.Identity;
            Name = carrierContractType.Name;
            ReferenceNumber = carrierContractType.ReferenceNumber;
            IsDefault = carrierContractType.IsDefault;
        }

        [DataMember(Name = "id")]
        public int Id { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }
        
        [DataMember(Name = "isWithPayment")]
        public bool IsWithPayment { get; private set; } = false;

        [DataMember(Name = "isWithDealerFee")]
        public bool IsWithDealerFee { get; private set; } = false;

        [DataMember(Name = "dealerFee")]
        public decimal DealerFee { get; private set; } = 0;

        [DataMember(Name = "referenceNumber")]
        public string ReferenceNumber { get; set; }

        [DataMember(Name = "isDefault")]
        public bool IsDefault { get; set; }

        [DataMember(Name = "feeRetailPriceMsg")]
        public string FeeRetailPriceMsg { get; set; }

        public ContractTypeModel SetIsWithPayment(string[] referenceNumbers)
        {
            // Uses ordinal string equality against every entry; referenceNumbers must not be null,
            // and an empty array gives false.
            IsWithPayment = referenceNumbers.Any(x => x == ReferenceNumber);
            return this;
        }

        internal ContractTypeModel SetDealerFee(FeeModel[] activeFees)
        {
            // Three passes are tried, stopping at the first hit: exact Name, then fee Code against
            // ReferenceNumber, then trimmed case-insensitive Name. For example, a fee named "
            // Upgrade" and a contract type named "upgrade" meet only in the last pass.
            var matchingFee = activeFees.FirstOrDefault(x => x.Name == this.Name);

            if (matchingFee == null)
            {
                matchingFee = activeFees.FirstOrDefault(x => x.Code == this.ReferenceNumber);
            }

            if (matchingFee == null)
            {
                // Skipped when Name or a fee name is null.
                matchingFee = activeFees.FirstOrDefault(x => this.Name != null && x.Name != null && this.Name.Trim().Equals(x.Name.Trim(), StringComparison.InvariantCultureIgnoreCase));
            }

            if (matchingFee == null)
            {
                // With no match, IsWithDealerFee stays false, DealerFee stays 0 and
                // FeeRetailPriceMsg is left as it was.
                return this;
            }

            IsWithDealerFee = true;
            DealerFee = matchingFee.FeeRetailPrice;
            FeeRetailPriceMsg = matchingFee.FeeRetailPriceMsg;

            return this;
        }
    }
}
