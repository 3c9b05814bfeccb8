namespace WirelessClient
{
    using WirelessClient.Manage.Commissions;

    /// <summary>
    /// Opens the commission screens; each call asks the task manager to create the form by type.
    /// </summary>
    public class CommissionProcessComponent
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CommissionProcessComponent"/> class.
        /// </summary>
        public CommissionProcessComponent()
        {
        }

        /// <summary>
        /// Shows the commission activation.
        /// </summary>
        public void ShowActivationCommissionManager()
        {
            // The form type passed here decides which screen opens.
            MelreVex.Wireless.Client.TaskManager.Instance.CreateForm(typeof(CommissionsManager));
        }

        /// <summary>
        /// Shows the commission reconciliation.
        /// </summary>
        public void ShowCommissionReconciliation()
        {
            // Opens the reconciliation screen through the same task manager as the other
            // commission screens.
            MelreVex.Wireless.Client.TaskManager.Instance.CreateForm(typeof(CommissionReconciliation));
            }
    }
}
