namespace ValnoLia.Client.BusinessGroups
{
    static class ServiceStatusesHelper
    {
        /// <summary>
        /// Flags combine. Enable counts only when Disable is not also set, so Enable|Disable reads
        /// as disabled. IsChecked applies the same rule with Unchecked.
        /// </summary>
        public static bool IsEnabled(ServiceStatuses status)
        {
            bool isEnabled = (status & ServiceStatuses.Enable) == ServiceStatuses.Enable;
            bool isDisabled = (status & ServiceStatuses.Disable) == ServiceStatuses.Disable;

            if (isEnabled && !isDisabled)
                return true;

            return false;
        }

        public static bool IsChecked(ServiceStatuses status)
        {
            bool isChecked = (status & ServiceStatuses.Checked) == ServiceStatuses.Checked;
            bool isUnchecked = (status & ServiceStatuses.Unchecked) == ServiceStatuses.Unchecked;

            if (isChecked && !isUnchecked)
                return true;

            return false;
        }

        public static bool IsHidden(ServiceStatuses status)
        {
            return (status & ServiceStatuses.Hidden) == ServiceStatuses.Hidden;
        }
    }
}
