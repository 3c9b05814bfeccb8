namespace ValnoLia.Client.CRM
{
    /// <summary>
    /// Reads flags from a combined ServiceStatuses value.
    /// </summary>
    static class ServiceStatusesHelper
    {
        /// <summary>
        /// Determine if status Enabled.
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static bool IsEnabled(ServiceStatuses status)
        {
            // Both Enable and Disable must be tested. A value carrying both counts as disabled.
            bool bEnable = (status & ServiceStatuses.Enable) == ServiceStatuses.Enable;
            bool bDisable = (status & ServiceStatuses.Disable) == ServiceStatuses.Disable;

            if (bEnable && !bDisable) return true;

            return false;
        }

        /// <summary>
        /// Determine if status is checked.
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static bool IsChecked(ServiceStatuses status)
        {
            // As with enabling, Checked together with Unchecked reads as not checked.
            bool bChecked = (status & ServiceStatuses.Checked) == ServiceStatuses.Checked;
            bool bUnchecked = (status & ServiceStatuses.Unchecked) == ServiceStatuses.Unchecked;
            if (bChecked && !bUnchecked) return true;

            return false;
        }

        /// <summary>
        /// Determine if status is Hidden.
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static bool IsHidden(ServiceStatuses status)
        {

            // Hidden is independent of the enable flags, so a service can be enabled and hidden at
            // once.
            return (status & ServiceStatuses.Hidden) == ServiceStatuses.Hidden;
        }


    }
}
