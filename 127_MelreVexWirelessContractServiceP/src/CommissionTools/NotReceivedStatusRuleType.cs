using System;

namespace MelreVex.Wireless.Contracts.CommissionTools
{
    /// <summary>
    /// When a reconciliation template marks a commission line as not received. Chargeback is the
    /// screens' name for a negative payment and NotReceived for a zero one.
    /// </summary>
    [Serializable]
    public enum NotReceivedStatusRuleType
    {
        Negative = 0,
        Zero = 1,
        NegativeZero = 2,
        Never = 3,
        ReceiveLess = 4,

        Chargeback = Negative,
        NotReceived = Zero,
    }
}
