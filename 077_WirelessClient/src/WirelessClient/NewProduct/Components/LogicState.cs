namespace WirelessClient.NewProduct.Components
{
    /// <summary>
    /// The comparison a RateSelector applies to its value. The value is also the index of its
    /// image and the Tag of its menu item, so the order is fixed.
    /// </summary>
    public enum LogicState
    {
        Equal = 0,
        Greater = 1,
        GreaterEqual = 2,
        Lower = 3,
        LowerEqual = 4
    }
}
