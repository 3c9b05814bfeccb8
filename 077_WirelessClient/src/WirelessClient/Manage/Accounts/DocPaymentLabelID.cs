namespace WirelessClient.Manage.Accounts
{
    /// <summary>
    /// The payment labels of a document that stand for FlexPay deposits. The activation screen
    /// lists them as contract types under their negated ID, so a negative contract type ID is a
    /// FlexPay label and its deposit is captioned as a FlexPay deposit.
    /// </summary>
    public enum DocPaymentLabelID
    {
        /// <summary>A FlexPay deposit paid in cash.</summary>
        FlexPyDepositCash = 1,

        /// <summary>A FlexPay deposit paid by card.</summary>
        FlexPyDepositByCard = 2
    }
}
