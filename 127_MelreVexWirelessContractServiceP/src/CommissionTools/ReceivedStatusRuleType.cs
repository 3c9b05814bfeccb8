using System;

namespace MelreVex.Wireless.Contracts.CommissionTools
{
    /// <summary>
    /// When a reconciliation template marks a commission line as received. The screens use
    /// two spellings for the same rule (Exact/Paidinfull, Over/Receivemore, Under/ReceiveLess,
    /// AnyPositive/Anything, OverExact/ReceiveFullWhatEver); those share one value.
    /// </summary>
    [Serializable]
    public enum ReceivedStatusRuleType
    {
        Exact = 0,
        Over = 1,
        Under = 2,
        AnyPositive = 3,
        OverExact = 4,
        Never = 5,
        ReceiveCahrgeBack = 6,

        Paidinfull = Exact,
        Receivemore = Over,
        ReceiveLess = Under,
        Anything = AnyPositive,
        ReceiveFullWhatEver = OverExact,
    }
}
