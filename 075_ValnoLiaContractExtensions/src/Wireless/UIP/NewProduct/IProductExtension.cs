using System.Collections;

namespace ValnoLia.Contract.Extensions.Wireless.UIP.NewProduct
{
    public enum NewProductEnums
    {
        Discount,
        MaxDiscount,
        MaximumDiscount,
        SerialInfoLabel
    }

    /// <summary>
    /// Category lists and texts a module supplies for the new product screen.
    /// </summary>
    public interface IProductExtension
    {
        ArrayList AllSystemCategories { get; }
        ArrayList EditableSystemCategories { get; }
        ArrayList RegularEditebleSystemCategories { get; }

        /// <summary>
        /// Returns the text to show for the given label or field.
        /// </summary>
        string GetString(NewProductEnums sid);
    }
}
