using System;

namespace ValnoLia.Client.CommissionReconciliationManager
{
    /// <summary>
    /// Flags combine, and opposing pairs may both be set. Enable|Disable reads as not enabled, and
    /// Checked|Unchecked as not checked.
    /// </summary>
    [Flags]
    internal enum ServiceStatuses
    {
        /// <summary>
        /// Enable service, avaliable in combination with other
        /// </summary>
        Enable = 0x01,
        /// <summary>
        /// Disable service, avaliable in combination with other
        /// </summary>
        Disable = 0x02,
        /// <summary>
        /// Hide service, avaliable in combination with other
        /// </summary>
        Hidden = 0x04,
        /// <summary>
        /// Service is checked, avaliable in combination with other
        /// </summary>
        Checked = 0x08,
        /// <summary>
        /// Service is not checked, avaliable in combination with other
        /// </summary>
        Unchecked = 0x10,
        /// <summary>
        /// No extra flag; combined with Enable or Disable
        /// </summary>
        Normal = 0x00,
    }
    
    /// <summary>
    /// Service Statuses Extended Enumerator
    /// </summary>
    internal static class ServiceStatusesHelper
    {
        /// <summary>
        /// Return true if combination include Enable flag and not Disable
        /// </summary>
        /// <param name="status">statuses combination</param>
        /// <returns>true or false</returns>
        public static bool IsEnabled(ServiceStatuses status)
        {
            // A value with neither Enable nor Disable, such as Hidden alone, also reads as not
            // enabled.
            bool enable = (status & ServiceStatuses.Enable) == ServiceStatuses.Enable;
            bool disable = (status & ServiceStatuses.Disable) == ServiceStatuses.Disable;
            if (enable && !disable)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Return true if combination include Checked flag and not Unchecked
        /// </summary>
        /// <param name="status">statuses combination</param>
        /// <returns>true or false</returns>
        public static bool IsChecked(ServiceStatuses status)
        {
            // Without the Checked flag the status reads as unchecked, whether or not Unchecked is
            // set.
            bool enable = (status & ServiceStatuses.Checked) == ServiceStatuses.Checked;
            bool disable = (status & ServiceStatuses.Unchecked) == ServiceStatuses.Unchecked;
            if (enable && !disable)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Return true if combination include Hidden flag
        /// </summary>
        /// <param name="status">statuses combination</param>
        /// <returns>true or false</returns>
        public static bool IsHidden(ServiceStatuses status)
        {
            // Hidden is independent of Enable, so Enable|Hidden gives an enabled but invisible
            // tool.
            return (status & ServiceStatuses.Hidden) == ServiceStatuses.Hidden;
        }
    }
}
