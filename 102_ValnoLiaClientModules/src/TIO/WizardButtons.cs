namespace ValnoLia.Client.Modules.TIO
{
    using System;

    /// <summary>
    /// List of buttons that can be displayed on the Wizard Form
    /// </summary>
	[Flags]
	internal enum WizardButtons
	{
		/// <summary>
		/// No Buttons Visible
		/// </summary>
		None = 0,
		/// <summary>
		/// Previous Button
		/// </summary>
		Prev = 1,
		/// <summary>
		/// Next Button
		/// </summary>
		Next = 2,
		/// <summary>
		/// Cancel Button
		/// </summary>
		Cancel = 4,
		/// <summary>
		/// Retry Button
		/// </summary>
		Retry = 8,
        /// <summary>
        /// Advanced error notification button
        /// </summary>
        Error = 16,
        /// <summary>
        /// Advanced customer notification button
        /// </summary>
        NoCustomer = 32,
        /// <summary>
        /// Finish Button
        /// </summary>
        Finish = 64
	}
}
