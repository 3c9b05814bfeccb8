/*
 * Reads ServiceStatuses as bit flags where the opposing flag wins. Disable overrides Enable and
 * Unchecked overrides Checked, so a status carrying both reads as disabled or unchecked.
 */
namespace ValnoLia.Client.JalneLor
{
	internal static class ServiceStatusesHelper
	{
		#region Static methods

		public static bool IsEnabled(ServiceStatuses status)
		{
			// For example, Enable|Disable gives true and true, and the method returns false.
			bool isEnabled = ((status & ServiceStatuses.Enable) == ServiceStatuses.Enable);
			bool isNotDisabled = ((status & ServiceStatuses.Disable) == ServiceStatuses.Disable);

			return (isEnabled && !isNotDisabled);
		}

		public static bool IsChecked(ServiceStatuses status)
		{
			bool isChecked = ((status & ServiceStatuses.Checked) == ServiceStatuses.Checked);
			bool isUnchecked = ((status & ServiceStatuses.Unchecked) == ServiceStatuses.Unchecked);

			return (isChecked && !isUnchecked);
		}

		public static bool IsHidden(ServiceStatuses status)
		{
			// Hidden is tested alone; no opposing flag cancels it.
			return ((status & ServiceStatuses.Hidden) == ServiceStatuses.Hidden);
		}

		#endregion
	}
}
