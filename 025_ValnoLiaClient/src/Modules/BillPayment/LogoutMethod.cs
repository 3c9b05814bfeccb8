namespace ValnoLia.Client.Modules.BillPayment
{
    /// <summary>
    /// Flags for logout steps; KillSession | Javascript is 0x03 and requests both.
    /// </summary>
    [System.Flags]
    public enum LogoutMethod
    {
        None = 0,
        KillSession = 0x01,
        Javascript = 0x02
    }
}
