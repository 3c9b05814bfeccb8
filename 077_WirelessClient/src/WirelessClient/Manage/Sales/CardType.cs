namespace WirelessClient.Manage.Sales
{
    /// <summary>
    /// The card kind of a card payment line as the card receipt printers read CardData.CardType:
    /// a negative value prints no card receipt, 2 (debit) and a swiped 0 print "VERIFIED BY PIN".
    /// </summary>
    public enum CardType
    {
        /// <summary>Other PIN cards (EBT).</summary>
        OtherCard = 0,
        CreditCard = 1,
        DebitCard = 2
    }
}
