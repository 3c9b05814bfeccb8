namespace MelreVex.Wireless.Client.Sales
{
    /// <summary>
    /// The trade-in grade of a sale line (SaleItem.TradeInGradeCode); the graded values are the
    /// ids of the server's grade codes, Undefined marks a line that has no grade.
    /// </summary>
    public enum TradeInItemsGrade
    {
        Undefined = -1,
    }
}
