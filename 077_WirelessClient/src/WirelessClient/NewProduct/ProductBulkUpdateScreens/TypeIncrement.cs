namespace WirelessClient.NewProduct.ProductBulkUpdateScreens
{
    /// <summary>
    /// How a bulk "set value" dialog changes the chosen values: replace them, subtract from them,
    /// add to them, or clear them. The int values are used as the mode combo's item ids.
    /// </summary>
    public enum TypeIncrement
    {
        SET,
        SUB,
        ADD,
        SetNull
    }
}
