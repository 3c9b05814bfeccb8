namespace ValnoLia.Client.Modules.BillPayment
{
    /// <summary>
    /// Delegate for calling a script function by name with any number of arguments.
    /// </summary>
    public delegate void InvokeScript(string fname, params object[] args);
}
