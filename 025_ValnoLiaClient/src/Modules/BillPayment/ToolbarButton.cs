namespace ValnoLia.Client.Modules.BillPayment
{
    /// <summary>
    /// None is 0, so an unset ToolbarButton reads as None.
    /// </summary>
    public enum ToolbarButton
    {
        None,
        AutoFill,
        GoBack,
        GoForward,
        Stop,
        Refresh,
    }
}
