namespace WirelessClient.Manage.Sales
{
    /// <summary>
    /// The channel a card sale was taken through (the TransactionChannelID of the sales log):
    /// 0 is the register's own pin pad; card sales of the other channels were charged outside
    /// this client.
    /// </summary>
    public enum CardAcceptingBehaviorType
    {
        /// <summary>A pin pad of an outside payment system.</summary>
        ExternalPinpadCard = 1,
        /// <summary>A mobile payment app.</summary>
        MobileAppCard = 2
    }
}
