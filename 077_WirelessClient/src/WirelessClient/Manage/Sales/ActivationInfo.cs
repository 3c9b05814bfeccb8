using System;
using MelreVex.Wireless.Business.Entities.ContractGeneration;

namespace WirelessClient.Manage.Sales
{
    /// <summary>
    /// One activation line of a sale as the contract generation screen receives it: the plan,
    /// the device, the customer and the bundle the line belongs to (lines of one bundle share
    /// one contract).
    /// </summary>
    [Serializable]
    public class ActivationInfo
    {
        public string AccountNumber { get; set; }

        /// <summary>Lines with the same bundle id go on the same contract.</summary>
        public int BundleId { get; set; }

        public int LocationID { get; set; }

        public DateTime ActivationDate { get; set; }

        /// <summary>Null when the sale holds no activation fee line.</summary>
        public decimal? ActivationFee { get; set; }

        /// <summary>The carrier's identity; 0 when the carrier name matched none.</summary>
        public int Carrier { get; set; }

        /// <summary>The carrier contract type's identity; 0 when none matched.</summary>
        public int ContractType { get; set; }

        public decimal Deposit { get; set; }

        public string ESN { get; set; }

        public string SIM { get; set; }

        public string MobilePhoneMaker { get; set; }

        public string MobilePhoneNumber { get; set; }

        /// <summary>Monthly recurring charge of the plan.</summary>
        public decimal MRC { get; set; }

        public string PlanName { get; set; }

        /// <summary>Plan term in months.</summary>
        public int PlanTerm { get; set; }

        public string[] PlanOptions { get; set; }

        public int ProductCategory { get; set; }

        public Customer Customer { get; set; }

        /// <summary>True when the customer brings the device.</summary>
        public bool CustomerEquipment { get; set; }

        public string SalesRepName { get; set; }

        public string HandsetProtection { get; set; }

        /// <summary>Formatted as currency, "N\A" when the device is not financed.</summary>
        public string DeviceRetailPrice { get; set; }

        /// <summary>Formatted as currency, "N\A" when the device is not financed.</summary>
        public string FinancedAmount { get; set; }

        /// <summary>Formatted as currency, "N\A" when the device is not financed.</summary>
        public string MonthlyInstallment { get; set; }
    }
}
