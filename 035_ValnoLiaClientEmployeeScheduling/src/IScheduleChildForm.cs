namespace ValnoLia.Client.EmployeeScheduling
{
    /// <summary>
    /// A window the schedule opens (event editors, view settings) that the schedule closes with
    /// itself.
    /// </summary>
    public interface IScheduleChildForm
    {
        /// <summary>
        /// Closes the form, asking first when it holds unsaved changes.
        /// </summary>
        /// <returns>True when the form closed; false when the user kept it open.</returns>
        bool TryClose();
    }
}
