namespace ValnoLia.Client.CreditChecks
{
    /// <summary>
    /// How the activation screen handles an activation that comes from an integration (an
    /// external service): which tab opens, what it checks and whether it may be edited.
    /// </summary>
    public class ActivationProcessingData
    {
        public ActivationProcessingData()
        {
            CloseActivationScreen = true;
            CheckExternalPlanOptions = true;
            ActivationScreenMessage = string.Empty;
            MaskForActivationData = string.Empty;
        }

        /// <summary>True when the activation comes from an external service.</summary>
        public bool IsIntegration { get; set; }

        /// <summary>The code of the external service the activation comes from.</summary>
        public string ServiceCode { get; set; }

        public int DefaultTabIndex { get; set; }
        public bool CloseActivationScreen { get; set; }
        public string ActivationScreenMessage { get; set; }
        public bool WarnIfESNNotInStock { get; set; }
        public bool WarnIfSIMNotInStock { get; set; }
        public bool StopProcessIfStockPhoneNotInStock { get; set; }

        /// <summary>Whether the user may edit the activation data the service handed in.</summary>
        public bool EditActivationData { get; set; }

        /// <summary>Which of the activation's fields are masked on the screen.</summary>
        public string MaskForActivationData { get; set; }

        /// <summary>Whether a failed search is written to the log.</summary>
        public bool LogFaultSearch { get; set; }

        /// <summary>Whether the plan options handed in are checked against the system's.</summary>
        public bool CheckExternalPlanOptions { get; set; }
    }
}
