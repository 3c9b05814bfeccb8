namespace ValnoLia.Client.CreditChecks.Pull
{
    /// <summary>
    /// Marks a screen that chooses the customer for a credit check or an activation (the
    /// accounts manager is one).
    /// </summary>
    public interface ICustomerChooser
    {
    }
}
