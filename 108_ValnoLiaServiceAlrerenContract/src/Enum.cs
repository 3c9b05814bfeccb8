using System;

namespace ValnoLia.Service.Alreren.Contract
{
    [Serializable]
    public enum PaymentType
    {
        /// <summary>
        /// Unknown is -1 so that 0 stays Payment; a response keeps Unknown until its content has
        /// been classified.
        /// </summary>
        Unknown = -1,
        Payment = 0,
        PaymentCancellation = 1
    }

    [Serializable]
    public enum FeeType
    {
        Unknown = -1,
        Fixed = 0,
        Percent = 1
    }
}
