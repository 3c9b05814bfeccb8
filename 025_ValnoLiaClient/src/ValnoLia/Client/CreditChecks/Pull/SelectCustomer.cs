namespace ValnoLia.Client.CreditChecks.Pull
{
    /// <summary>
    /// Answers a customer request of a credit check or an activation: the chosen customer row's
    /// values (object[]), or null when the chooser closed without a selection.
    /// </summary>
    public delegate void SelectCustomer(object customer);
}
