namespace ValnoLia.Client.Modules.BillPayment
{
    /// <summary>
    /// None is 0, so an unset OperationErrorCode reads as None.
    /// </summary>
    public enum OperationErrorCode
    {
        None,
        ActivationScreenClosed
    }
}
