namespace wscommon
{
    /// <summary>
    /// The store's method of tax calculation (the Sales.MethodOfTaxCalculation setting, 1 to 3):
    /// whether the excise/regulatory charge (ER) and the discount are in the price the tax is
    /// computed on.
    /// </summary>
    public enum ErTaxConst
    {
        /// <summary>ER and discount are both taken before tax.</summary>
        ErBeforeDiscAndTax = 1,

        /// <summary>ER is taken before tax; the discount is not.</summary>
        ErBeforeTax = 2,

        /// <summary>The former method: the discount is taken before tax; ER is not.</summary>
        OldErBeforeTax = 3
    }
}
