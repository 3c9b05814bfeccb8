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
        PaymentCancellation = 1,
        /// <summary>
        /// The register's name for <see cref="Payment"/>: the response carries payments to sell.
        /// </summary>
        Sale = Payment,
        /// <summary>
        /// The register's name for <see cref="PaymentCancellation"/>: the response carries a
        /// cancelled payment to take back as a return.
        /// </summary>
        ReturnGoods = PaymentCancellation
    }

    [Serializable]
    public enum FeeType
    {
        Unknown = -1,
        Fixed = 0,
        Percent = 1,
        /// <summary>
        /// The payment carries a fee that goes on the register as its own line (feePrice,
        /// feeMinPrice, feeCost); 2 is the next free number, no caller fixes it.
        /// </summary>
        Ta = 2
    }
}
