/*
 * Describes a promotion as a data contract with fixed-amount, percentage and price-amount values,
 * each flagged by a boolean beside a nullable value, plus an optional maximum discount limit. One
 * constructor copies a CouponDTO field by field. Another builds a plain fixed-amount promotion
 * from a name, an amount and an id.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using ValnoLia.Contract.Coupons;

namespace ValnoLia.Client.Modules.BillPayment.QTool.Models
{
    [ComVisible(true)]
    [DataContract(Name = "carrier")]
    [Serializable]
    public class PromoModel
    {
        public PromoModel()
        { }

        public PromoModel(CouponDTO couponDTO)
        {
            Id = couponDTO.Indentity;
            Name = couponDTO.CouponName;
            IsDiscountAmount = couponDTO.IsDiscountAmount;
            IsDiscountPercent = couponDTO.IsDiscountPercent;
            DiscountAmount = couponDTO.DiscountAmount;
            DiscountPercent = couponDTO.DiscountPercent;
            IsPriceAmount = couponDTO.IsPriceAmount;
            PriceAmount = couponDTO.PriceAmount;
            LimitType = couponDTO.LimitType;
            IsMaxDiscountLimit = couponDTO.IsMaxDiscountLimit;
            MaxDiscountLimit = couponDTO.MaxDiscountLimit;
        }

        /// <summary>
        /// Sets only IsDiscountAmount. The percent and price flags stay false, their values and
        /// MaxDiscountLimit stay null, and LimitType stays 0.
        /// </summary>
        public PromoModel(string name, decimal discountAmount, int id)
        {
            Name = name;
            DiscountAmount = discountAmount;
            IsDiscountAmount = true;
            Id = id;
        }

        [DataMember(Name = "id")]
        public int Id { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "isDiscountAmount")]
        public bool IsDiscountAmount { get; set; }

        [DataMember(Name = "isDiscountPercent")]
        public bool IsDiscountPercent { get; set; }

        [DataMember(Name = "isPriceAmount")]
        public bool IsPriceAmount { get; set; }

        /// <summary>
        /// Nullable, so a promotion built with the parameterless constructor serializes null here
        /// rather than 0.
        /// </summary>
        [DataMember(Name = "discountAmount")]
        public decimal? DiscountAmount { get; set; }

        /// <summary>
        /// Serialized as discountPercentage, although the property is DiscountPercent.
        /// </summary>
        [DataMember(Name = "discountPercentage")]
        public decimal? DiscountPercent { get; set; }

        [DataMember(Name = "priceAmount")]
        public decimal? PriceAmount { get; set; }

        [DataMember(Name = "limitType")]
        public int LimitType { get; set; }

        [DataMember(Name = "isMaxDiscountLimit")]
        public bool IsMaxDiscountLimit { get; set; }

        [DataMember(Name = "maxDiscountLimit")]
        public decimal? MaxDiscountLimit { get; set; }
    }
}
