namespace MelreVex.Wireless.BGA.Enumerations
{
    /// <summary>
    /// The kinds of commission items; the number is the identity of the matching commission type
    /// (CommissionTypeDictionary, ServicePlanManager's CommissionType properties).
    /// </summary>
    public enum CommissionItemType
    {
        Commission = 1,
        EquipmentRebate = 2,
        ChargeBack = 3,
        ChargeBackEquipmentRebate = 4,
        Other = 5,
        DepositCommission = 6
    }
}
