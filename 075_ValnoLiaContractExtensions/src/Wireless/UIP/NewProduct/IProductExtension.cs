using System.Collections;

namespace ValnoLia.Contract.Extensions.Wireless.UIP.NewProduct
{
    public enum NewProductEnums
    {
        Discount,
        MaxDiscount,
        MaximumDiscount,
        SerialInfoLabel,
        /// <summary>The label of a phone's serial number field.</summary>
        PhoneSerialLabel,
        /// <summary>The label of a product's primary serial number.</summary>
        PrimarySerialNumberLabel,
        /// <summary>The header of a phone serial number column.</summary>
        PhoneSerialNoHeader,
        Imei,
        /// <summary>The header of the "discount allowed without a plan" column.</summary>
        DiscountWithoutPlanAllowed,
        Column_AllowedDiscountPriceWithoutPlan = DiscountWithoutPlanAllowed,
        /// <summary>The header of the "maximum discount without a plan" column.</summary>
        MaxDiscountAmountWithoutPlanNeeded,
        Column_MaxAllowedDiscountPriceWithoutPlan = MaxDiscountAmountWithoutPlanNeeded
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
