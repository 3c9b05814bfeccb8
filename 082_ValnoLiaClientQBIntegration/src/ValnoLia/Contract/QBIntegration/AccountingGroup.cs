namespace ValnoLia.Contract.QBIntegration
{
    /// <summary>
    /// The system account groups a mapping request asks for (SystemAccountGroupID); the numbers
    /// are those the accounting pages send: 2 inventory, 3 non-inventory, 4 gift cards (deposits).
    /// </summary>
    public enum AccountingGroup
    {
        Stock = 2,
        Service = 3,
        Deposit = 4
    }
}
