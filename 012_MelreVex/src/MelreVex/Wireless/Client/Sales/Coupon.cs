/*
 * Models one coupon on a product line of a sale and works out how much money it takes off that
 * line. Coupons with the same UID form a group of copies, and most group actions go through the
 * Product's AllCoupons and SelectedCoupons lists, which every coupon on that product shares.
 * Setting IsCouponsApplying or IsTryCouponsApplying runs SetIsCouponsApplying, which runs the
 * checks and dialogs in a fixed order, then flags the group's copies as applied and adds them to
 * the product. Flagging a copy goes through the IsApplying setter and apply, which calls
 * GetDiscount, and GetDiscount picks one of the static calculators by coupon kind. Each calculator
 * starts from GetCurrentPrice, the line price less the coupons already selected, and clamps the
 * result by LimitType and MaxDiscountLimit. Product and Domain must be set before any of this
 * runs, since every path reads them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MelreVex.Wireless.Client.Sales.Renovated.Coupons.Flow;

namespace MelreVex.Wireless.Client.Sales
{
    public class Coupon : INotifyPropertyChanged
    {
        /// <summary>
        /// Marker looked for in ModifyDescrition to tell whether a serial has already been
        /// appended; it is a prefix of the " (Promo Code: " text appended there, so text added by
        /// that method always matches it.
        /// </summary>
        private const string _promoCode = @" (Promo Code:";

        /// <summary>
        /// Backing flag for both IsApplying and IsCouponsApplying; apply and the rejection branches
        /// of SetIsCouponsApplying write it directly, which raises no change notification.
        /// </summary>
        private bool _isApplying;
        /// <summary>
        /// Set to true only at the end of a successful apply in SetIsCouponsApplying; nothing in
        /// this class sets it back to false.
        /// </summary>
        public bool IsLoaded;
        /// <summary>
        /// Starts true and is set false only when user confirmation comes back Postponed; group
        /// copies take this value when they are flagged as applied.
        /// </summary>
        public bool IsApproved { get; set; } = true;

        /// <summary>
        /// Each new coupon gets its own UID, while the copy constructor keeps the source's UID, so
        /// copies join the source's group in every UID filter below.
        /// </summary>
        public Coupon()
        {
            UID = Guid.NewGuid();
        }

        /// <summary>
        /// Copies every setting of the source, including UID, so the new coupon counts as the same
        /// group. PostponedUId is the one value not carried over; a new one is made instead.
        /// </summary>
        public Coupon(Coupon coupon)
        {
            this.UID = coupon.UID;
            this.ID = coupon.ID;
            this.CouponName = coupon.CouponName;
            this.SKU = coupon.SKU;
            this.IsProductCoupon = coupon.IsProductCoupon;
            this.IsProductPlanCoupon = coupon.IsProductPlanCoupon;
            this.IsBundledCoupon = coupon.IsBundledCoupon;
            this.IsBundledPlanCoupon = coupon.IsBundledPlanCoupon;
            this.IsDiscountAmount = coupon.IsDiscountAmount;
            this.DiscountAmount = coupon.DiscountAmount;
            this.IsDiscountPercent = coupon.IsDiscountPercent;
            this.DiscountPercent = coupon.DiscountPercent;
            this.IsPriceMatch = coupon.IsPriceMatch;
            this.PriceMatchAmount = coupon.PriceMatchAmount;
            this.IsPriceAmount = coupon.IsPriceAmount;
            this.PriceAmount = coupon.PriceAmount;
            this.IsUserGroupsDriven = coupon.IsUserGroupsDriven;
            this.UserIDs = coupon.UserIDs;
            this.LimitType = coupon.LimitType;
            this.IsMaxDiscountLimit = coupon.IsMaxDiscountLimit;
            this.MaxDiscountLimit = coupon.MaxDiscountLimit;
            this.BundledCouponQty = coupon.BundledCouponQty;
            this.BundledCouponAffectedQty = coupon.BundledCouponAffectedQty;
            this.IsCanBeCombined = coupon.IsCanBeCombined;
            this.IsAutomaticallyApplied = coupon.IsAutomaticallyApplied;
            this.IsPriceProfileApplied = coupon.IsPriceProfileApplied;
            this.IsCouponPresentReguired = coupon.IsCouponPresentReguired;
            this.IsMultipleApplyingAvailable = coupon.IsMultipleApplyingAvailable;
            this.IsMultipleApplyingAvailablePerProduct = coupon.IsMultipleApplyingAvailablePerProduct;
            this.MultipleLimit = coupon.MultipleLimit;
            this.MultipleLimitPerProduct = coupon.MultipleLimitPerProduct;
            this.IsMain = coupon.IsMain;
            this.IsDiscounted = coupon.IsDiscounted;
            this.IsTypeBundle = coupon.IsTypeBundle;
            this.IsPrintWithSalesRecept = coupon.IsPrintWithSalesRecept;
            this.ApplyingQuantity = coupon.ApplyingQuantity;
            this.IsProcessed = coupon.IsProcessed;
            this.IsMustBeDeleted = coupon.IsMustBeDeleted;
            this.CompetitorID = coupon.CompetitorID;
            this.Product = coupon.Product;
            // DiscountValue is copied first, but the IsApplying assignment below may then
            // recompute it.
            this.DiscountValue = coupon.DiscountValue;
            this.Domain = coupon.Domain;
            // Goes through the IsApplying setter, so copying an applied coupon runs apply and
            // GetDiscount on the new object; Product and Domain are assigned above it, which
            // GetDiscount needs.
            this.IsApplying = coupon.IsApplying;
            this.UserLogin = coupon.UserLogin;
            this.IsSerial = coupon.IsSerial;
            this.SerialCoupon = coupon.SerialCoupon;
            this.IsPostponed = coupon.IsPostponed;
            IsApproved = coupon.IsApproved;
            // This is the only place PostponedUId gets a value; a coupon built with the default
            // constructor leaves it null.
            PostponedUId = Guid.NewGuid().ToString();

        }

        #region Properties
        public Guid UID { get; set; }
        public int ID { get; set; }
        public string CouponName { get; set; }
        public string SKU { get; set; }
        public bool IsProductCoupon { get; set; }
        public bool IsProductPlanCoupon { get; set; }
        public bool IsBundledCoupon { get; set; }
        public bool IsBundledPlanCoupon { get; set; }
        public bool IsDiscountAmount { get; set; }
        public Decimal DiscountAmount { get; set; }
        public bool IsDiscountPercent { get; set; }
        public Decimal DiscountPercent { get; set; }
        public bool IsPriceMatch { get; set; }
        public Decimal PriceMatchAmount { get; set; }
        public bool IsPriceAmount { get; set; }
        public Decimal PriceAmount { get; set; }
        public bool IsUserGroupsDriven { get; set; }
        public string UserIDs { get; set; }
        public string UserLogin { get; set; }
        public int LimitType { get; set; }
        public bool IsMaxDiscountLimit { get; set; }
        public Decimal MaxDiscountLimit { get; set; }
        public Int32? BundledCouponQty { get; set; }
        public Int32? BundledCouponAffectedQty { get; set; }
        public bool IsCanBeCombined { get; set; }
        public bool IsAutomaticallyApplied { get; set; }
        public bool IsPriceProfileApplied { get; set; }
        public bool IsCouponPresentReguired { get; set; }
        public bool IsMultipleApplyingAvailable { get; set; }
        public bool IsMultipleApplyingAvailablePerProduct { get; set; }
        public bool IsPrintWithSalesRecept { get; set; }
        public int MultipleLimit { get; set; }
        public int MultipleLimitPerProduct { get; set; }
        public bool IsMain { get; set; }
        public bool IsDiscounted { get; set; }
        public bool IsTypeBundle { get; set; }
        public int ApplyingQuantity { get; set; }
        /// <summary>
        /// Display count for the group; it is empty when the count is exactly 1. While applied, it
        /// sums ApplyingQuantity over selected copies with this UID, so two selected copies of
        /// quantity 1 give "2". Otherwise it counts all copies with this UID in AllCoupons, and
        /// zero copies gives "0".
        /// </summary>
        public string TotalQuantity
        {
            get
            {
                if (_isApplying)
                {
                    int count = this.Product.SelectedCoupons.Where(c => c.UID == this.UID).Sum(c => c.ApplyingQuantity);
                    if (1 == count)
                        return string.Empty;

                    return count.ToString();
                }

                int count1 = this.Product.AllCoupons.Where(c => c.UID == this.UID).Count();
                if (1 == count1)
                    return string.Empty;

                return count1.ToString();
            }
        }

        public bool IsProcessed { get; set; }
        public bool IsMustBeDeleted { get; set; }
        public int CompetitorID { get; set; }
        /// <summary>
        /// Uses the same test as the confirmation step in SetIsCouponsApplying: an empty UserIDs or
        /// "ALL" never locks. Otherwise any nonzero result from IsUserInGroup for the session
        /// user's OldID counts as locked.
        /// </summary>
        public bool IsUserLocked
        {
            get
            {
                if (IsUserGroupsDriven && !string.IsNullOrEmpty(this.UserIDs) &&
                    !this.UserIDs.Equals("ALL"))
                {

                    return CouponUserConfirmationManager.IsUserInGroup(
                               WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.OldID,
                               this.UserIDs) != 0;
                }
                return false;
            }
        } 
        /// <summary>
        /// The setter recomputes through apply only when the value actually changes, but it raises
        /// both notifications on every assignment. Bound views of either property therefore refresh
        /// even when nothing changed.
        /// </summary>
        public bool IsApplying
        {
            get
            {
                return _isApplying;
            }
            set
            {
                if (value != _isApplying)
                {
                    this.apply(value, true);
                }
                NotifyPropertyChanged("IsCouponsApplying");
                NotifyPropertyChanged("IsApplying");
            }
        }
        /// <summary>
        /// Reads as false every time, and any assignment, true or false, tries to apply the coupon
        /// with all checks.
        /// </summary>
        public bool IsTryCouponsApplying
        {
            get
            {
                return false;
            }
            set
            {
                SetIsCouponsApplying(true);
            }
        }
        /// <summary>
        /// Unlike the IsApplying setter, assigning here runs the full validation in
        /// SetIsCouponsApplying rather than just recomputing the discount.
        /// </summary>
        public bool IsCouponsApplying
        {
            get
            {
                return _isApplying;
            }
            set
            {
                SetIsCouponsApplying(value);
            }
        }

        /// <summary>
        /// Set true when user confirmation is Postponed, copied to the group's copies, and cleared
        /// on every copy when the group is unapplied.
        /// </summary>
        public bool IsPostponed { get; private set; }

        public string PostponedUId { get; private set; }


        /// <summary>
        /// For true, the steps run in this order: bundled check, per-product and per-sale limits,
        /// combining rule, user-group confirmation, price-match dialog, zero-price and
        /// zero-discount checks, flagging the group, serial dialog, and adding to SelectedCoupons.
        /// Any failed check shows a message (the Cancel confirmation shows none) and returns before
        /// later steps. Some branches reset _isApplying and others leave it as it was. For false,
        /// it clears the whole group and removes this coupon from the product.
        /// </summary>
        public void SetIsCouponsApplying(bool isCouponsApplying)
        {
                
            if (isCouponsApplying)
            {
                // A bundled coupon can only be applied by hand when it is serial; all other
                // bundled coupons stop here.
                if (this.IsBundledCoupon || this.IsBundledPlanCoupon)
                {
                    if (!IsSerial)
                    {
                        System.Windows.MessageBox.Show("This Bundled coupon cannot be applied manually", MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                        return;
                    }
                }

                // Counts by ID, not UID, so any selected coupon with the same ID counts, whatever
                // group it belongs to.
                int countCouponsOnThisProduct = this.Product.SelectedCoupons.Count(
                    i => this.ID == i.ID);
                if (countCouponsOnThisProduct > 0 &&
                    this.IsMultipleApplyingAvailablePerProduct == false)
                {
                    System.Windows.MessageBox.Show("Multiple applying per product for this coupon is off", MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                    return;
                }

                // Counts this coupon's ID across every product in the Domain's sale, not just this
                // line.
                int couponCountInSale = this.Domain.Products.SelectMany(p => p.SelectedCoupons).Count(i => this.ID == i.ID);
                // When multiple applying is off, both limits fall to 1. Example: MultipleLimit 3
                // with two already in the sale gives 2 + 1 = 3, which is allowed; a third already
                // in the sale gives 4 > 3, which is rejected.
                int multipleLimit = this.IsMultipleApplyingAvailable ? this.MultipleLimit : 1;
                int multipleLimitPerProduct = this.IsMultipleApplyingAvailable ? this.MultipleLimitPerProduct : 1;
                // Bundled coupons skip the per-sale limit but still face the per-product limit
                // below.
                if (couponCountInSale + 1 > multipleLimit && !this.IsBundledCoupon && !this.IsBundledPlanCoupon)
                {
                    System.Windows.MessageBox.Show("This coupon cannot be applied more than " + multipleLimit + " times per transaction.", MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                    return;
                }
                if (countCouponsOnThisProduct + 1 > multipleLimitPerProduct)
                {
                    System.Windows.MessageBox.Show("This coupon cannot be applied more than " + multipleLimitPerProduct + " times per one product.", MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                    return;
                }
                // The rule fails when this coupon cannot be combined and the product already has
                // any coupon, or when any selected coupon cannot be combined. It is waived if a
                // copy of this same UID is already selected.
                if ((!this.IsCanBeCombined && 0 < this.Product.SelectedCoupons.Count()) ||
                    this.Product.SelectedCoupons.Count(c => !c.IsCanBeCombined) > 0)
                {

                    if (this.Product.SelectedCoupons.Count(c => c.UID == this.UID) == 0)
                    {
                        _isApplying = false;
                        // The message depends on this coupon's own IsCanBeCombined, telling apart
                        // which side of the pair blocks the combining.
                        System.Windows.MessageBox.Show(IsCanBeCombined ? MelreVex.Wireless.Client.Sales.Properties.Resources.Coup_CanBeCombined : MelreVex.Wireless.Client.Sales.Properties.Resources.Coup_CantBeCombined, MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                        return;
                    }

                }
                
                // Runs only for group-driven coupons limited to specific users. Create reports its
                // outcome through the out parameter. Cancel, not belonging to any group and a
                // wrong login each abort. Postponed continues with approval pending. Any other
                // outcome continues as approved, and in every continuing case the confirming login
                // is recorded.
                if (this.IsUserGroupsDriven && !string.IsNullOrEmpty(this.UserIDs) &&
                    !this.UserIDs.Equals("ALL"))
                {
                    Confirmation confirmation = Confirmation.Ok;
                    var userConfirmation = CouponUserConfirmationManager.Create(out confirmation, this);
                    if (Confirmation.Cancel == confirmation)
                    {
                        _isApplying = false;
                        return;
                    }
                    if (Confirmation.IsDontBelongAnyGroups == confirmation)
                    {
                        _isApplying = false;
                        System.Windows.MessageBox.Show(MelreVex.Wireless.Client.Sales.Properties.Resources.Coup_UserNotHavePermission,
                            MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                        return;
                    }

                    if (Confirmation.IsWrongLogin == confirmation)
                    {
                        _isApplying = false;
                        MessageBox.Show(ResManager.GetString(ResourceMessage.CouponUserConfirmationManager_AuthWrongLogin),
                            ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    if (Confirmation.Postponed == confirmation)
                    {
                        IsPostponed = true;
                        IsApproved = false;
                    }

                    this.UserLogin = userConfirmation.UserLogin;
                }

                if (this.IsPriceMatch)
                {

                    // Tells the competitor form whether an entered match amount is allowed. Type 1
                    // allows a drop from UnitPrice of at most MaxDiscountLimit. Type 2 needs the
                    // amount to be at least MaxDiscountLimit. Type 3 needs at least Cost plus
                    // MaxDiscountLimit. Type 4 allows a drop of at most UnitPrice times
                    // MaxDiscountLimit; for example, UnitPrice 200 with limit 0.1 needs an amount
                    // of at least 180. Every amount passes when IsMaxDiscountLimit is off or the
                    // type is none of these.
                    Func<decimal, bool> isInLimit = (amount) =>
                        {
                            if (!IsMaxDiscountLimit)
                                return true;

                            if (1 == LimitType)
                            {
                                if (Product.UnitPrice - amount > MaxDiscountLimit)
                                    return false;
                            }
                            else if (2 == LimitType)
                            {
                                if (amount < MaxDiscountLimit)
                                    return false;
                            }
                            else if (3 == LimitType)
                            {
                                if (amount < (Product.Cost + MaxDiscountLimit))
                                    return false;
                            }
                            else if (4 == LimitType)
                            {
                                if (Product.UnitPrice - amount > Product.UnitPrice * MaxDiscountLimit)
                                    return false;
                            }
                            return true;
                        };

                    // Gives the form the bound value each LimitType compares against, or
                    // decimal.MaxValue for any other type. Unlike isInLimit, it does not check
                    // IsMaxDiscountLimit.
                    Func<decimal> getMaxDiscountLimit = () =>
                        1 == LimitType ? MaxDiscountLimit :
                        2 == LimitType ? MaxDiscountLimit :
                        3 == LimitType ? Product.Cost + MaxDiscountLimit :
                        4 == LimitType ? Product.UnitPrice * MaxDiscountLimit : decimal.MaxValue;

                    var competitorForm = new SelectCompetitorForm(this.CouponName, getMaxDiscountLimit, isInLimit, LimitType, Product.UnitPrice, IsPriceMatch)
                        {
                            ShowInTaskbar = false,
                            MdiParent = null
                        };
                    // Cancel clears the flag and aborts; any other result accepts the form's
                    // competitor and amount.
                    var result = competitorForm.ShowDialog(WirelessClient.ApplicationClient.ApplicationMainForm);
                    if (DialogResult.Cancel == result)
                    {
                        this._isApplying = false;
                        return;
                    }
                    else
                    {

                        // Writes the chosen competitor and amount onto every copy in the UID
                        // group, so all copies later compute their price-match discount from the
                        // same amount.
                        this.Product.AllCoupons.Where(c => this.UID == c.UID).ForEach(
                            c => { c.CompetitorID = competitorForm.CompetitorID; c.PriceMatchAmount = competitorForm.Amount; });
                    }
                }
                
                // This query is lazy and runs again each time it is enumerated, so it sees the
                // IsApplying changes made to the copies further down.
                var couponsGroup = this.Product.AllCoupons.Where(c => this.UID == c.UID);

                // When the line's remaining price is exactly zero, there is nothing left to
                // discount.
                if (GetCurrentPrice() == Decimal.Zero)
                {
                    System.Windows.MessageBox.Show("This coupon cannot be applied because the discount limit has been reached.", MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                    return;
                }
                decimal productPrice = GetCurrentPrice();

                // If a copy of this group is already selected, a temporary clone with its flag
                // cleared and zero discount works out what one more application would give. This
                // instance's own DiscountValue stays unchanged. GetDiscount only writes positive
                // results, so clearing DiscountValue first is what lets a zero show up in the
                // check below.
                if (this.Product.SelectedCoupons.Where(c => this.UID == c.UID).ToList().Count > 0)
                {
                    Coupon clon = new Coupon(this);

                    // The clone starts applied when this coupon is, so setting it false runs
                    // apply(false), which zeroes the clone's discount before it is recomputed.
                    clon.IsApplying = false;
                    clon.DiscountValue = decimal.Zero;
                    clon.GetDiscount();

                    if (clon.DiscountValue == Decimal.Zero)
                    {
                        System.Windows.MessageBox.Show("This coupon cannot be applied because the discount limit has been reached.", MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                        return;
                    }

                    productPrice -= (clon.DiscountValue * clon.ApplyingQuantity);
                }
                else
                {
                    this.GetDiscount();

                    // A price-match coupon with no discount aborts without a message; other
                    // coupons report the limit.
                    if (DiscountValue == Decimal.Zero)
                    {
                        if (!IsPriceMatch)
                            System.Windows.MessageBox.Show("This coupon cannot be applied because the discount limit has been reached.", MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);

                        return;
                    }

                    productPrice -= this.DiscountValue * this.ApplyingQuantity;
                }

                // Caps the copies to the room left under the per-sale limit and fixes them in a
                // list. Example: MultipleLimit 3 with one already in the sale keeps at most 2
                // copies.
                if (this.IsMultipleApplyingAvailable && !IsBundledCoupon && !IsBundledPlanCoupon)
                {
                    couponsGroup = couponsGroup.Take(this.MultipleLimit - couponCountInSale).ToList();
                }

                // The coupon is registered with the product before any of the group's copies are
                // flagged as applied.
                this.Product.AddPromoCoupon(this);
                // Multiple, non-bundled coupons flag up to the remaining per-sale room and pass on
                // the postponed and approval state. Single-use coupons flag only the first copy.
                // Multiple bundled coupons flag every copy. Each flag goes through apply, so a
                // non-price-match copy whose discount comes out zero stays unapplied.
                if(this.IsMultipleApplyingAvailable && !IsBundledCoupon && !IsBundledPlanCoupon)
                {
                    couponsGroup.Take(this.MultipleLimit - couponCountInSale).ForEach(
                        c => { c.IsApplying = isCouponsApplying; c.IsPostponed = this.IsPostponed;
                            c.IsApproved = this.IsApproved;
                        });
                }
                else if(!this.IsMultipleApplyingAvailable)
                {
                    couponsGroup.Take(1).ForEach(c => { c.IsApplying = isCouponsApplying; });
                }
                else
                {
                    couponsGroup.ForEach(c => { c.IsApplying = isCouponsApplying; });
                }

                // A serial coupon is first unapplied and then asks for a serial. If the form does
                // not end applied, it aborts. If it does, the serial is added to the product
                // texts, and setting the flag to true recomputes the discount.
                if (IsSerial)
                {
                    this.IsApplying = false;
                    var form = new SelectSerialCouponForm(this);
                    form.MdiParent = null;
                    form.ShowInTaskbar = false;
                    form.ShowDialog(WirelessClient.ApplicationClient.ApplicationMainForm);
                     
                    if (!form.IsApplying)
                    {
                        this.IsApplying = false;
                        return;
                    }
                    else
                    {
                        ModifyDescrition(this);

                        this.IsApplying = true;
                    } 
                }
                // A serial coupon adds only itself. Otherwise only the copies that ended up
                // applied are added, so copies left at zero discount are never selected.
                if (IsSerial)
                {
                    this.Product.AddSelectedCoupon(this);
                }
                else
                {
                    couponsGroup.Where(c => c.IsApplying == true).ForEach(c => { this.Product.AddSelectedCoupon(c); });
                }

                IsLoaded = true;
            }
            else
            {
                // Bundled, non-serial coupons cannot be unchecked once applied; everything else
                // can.
                if (!this.IsCanBeDeleted && this._isApplying)
                {
                    System.Windows.MessageBox.Show("You cannot uncheck this coupon/discount.", MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                    return;
                }

                // Clears every copy in the group, and each one runs apply(false), which zeroes its
                // DiscountValue.
                this.Product.AllCoupons.Where(c => this.UID == c.UID).ForEach(c => { c.IsApplying = isCouponsApplying; c.IsPostponed = false; });

                // A percentage discount is taken from the price left after coupons ahead of it in
                // SelectedCoupons. So when the coupon removed sat before the last percentage
                // coupon, that coupon's base grows and it is recomputed. DiscountValue is zeroed
                // first because GetDiscount only writes positive values. Only the last percentage
                // coupon is recomputed.
                Coupon percentageCoupon = this.Product.SelectedCoupons.LastOrDefault(c => c.IsDiscountPercent);
                if (percentageCoupon != null && this.Product.SelectedCoupons.IndexOf(this) < this.Product.SelectedCoupons.IndexOf(percentageCoupon))
                {
                    this.Product.RemoveSelectedCoupon(this);
                    if (this.Product.SelectedCoupons.Any(c => c.IsDiscountPercent))
                    {
                        this.Product.SelectedCoupons.Last(c => c.IsDiscountPercent).DiscountValue = Decimal.Zero;
                        this.Product.SelectedCoupons.Last(c => c.IsDiscountPercent).GetDiscount();
                    }
                }
                else
                {
                    this.Product.RemoveSelectedCoupon(this);
                }
            }

            NotifyPropertyChanged("IsCouponsApplying");
        }
        public bool IsCanBeDeleted
        {
            get
            {
                // Non-bundled coupons can always be removed; bundled ones only when they are
                // serial.
                return (!this.IsBundledCoupon && !this.IsBundledPlanCoupon) || this.IsSerial;
            }
        }
        #endregion

        #region Business
        #region Methods    
        public CouponProduct Product { get; set; }
        public Decimal DiscountValue { get; set; }
        public Domain Domain { get; set; }
        public bool IsSerial { get; set; }
        public ValnoLia.Contract.Coupons.CouponSerialDTO SerialCoupon { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged for the given name, or does nothing when there are no
        /// subscribers.
        /// </summary>
        internal void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        
        /// <summary>
        /// When both the product name and the sale item description already hold the marker, it
        /// drops the last character of each and adds ", serial)". For example, "Phone (Promo Code:
        /// A1)" becomes "Phone (Promo Code: A1, B2)". If either one lacks the marker, both get a
        /// new " (Promo Code: serial)" suffix.
        /// </summary>
        private void ModifyDescrition(Coupon coupon)
        {
            if (coupon.Product.Name.Contains(_promoCode) && coupon.Product.SaleItem.Description.Contains(_promoCode))
            {
                coupon.Product.Name = coupon.Product.Name.Remove(coupon.Product.Name.Length - 1);
                coupon.Product.Name += ", " + coupon.SerialCoupon.Serial + ")";


                coupon.Product.SaleItem.Description = coupon.Product.SaleItem.Description.Remove(coupon.Product.SaleItem.Description.Length - 1);
                coupon.Product.SaleItem.Description += ", " + coupon.SerialCoupon.Serial + ")";
            }
            else
            {
                coupon.Product.Name = coupon.Product.Name + @" (Promo Code: " + coupon.SerialCoupon.Serial + ")";

                coupon.Product.SaleItem.Description = coupon.Product.SaleItem.Description + @" (Promo Code: " + coupon.SerialCoupon.Serial + ")";


            }
        }
        /// <summary>
        /// Checking computes a fresh discount, while unchecking zeroes it and notifies. A zero
        /// result leaves the coupon unapplied, except for price-match coupons, which stay applied
        /// with no discount. It raises no IsApplying notification itself; the IsApplying setter
        /// does that.
        /// </summary>
        private void apply(bool isChecked, bool showMessage)
        {
            if (isChecked)
            {
                this.GetDiscount();
            }
            else
            {
                DiscountValue = decimal.Zero;
                NotifyPropertyChanged("ApplyingQuantity");
                NotifyPropertyChanged("DiscountValue");

            }

            if (DiscountValue == Decimal.Zero && !IsPriceMatch)
            {
                isChecked = false;
            }

            _isApplying = isChecked;
            
        }

        private decimal GetCurrentPrice(bool isUseUnitPrice2 = false)
        {
            // Line total: unit price (or UnitPrice2 when asked) times quantity, less the product's
            // own discount, less each selected coupon's positive DiscountValue times its
            // ApplyingQuantity. Example: 100 × 2 − 10 = 190, and one selected coupon of 15 brings
            // it to 175. This coupon is subtracted too when it is already selected with a nonzero
            // value.
            decimal productPrice = (!isUseUnitPrice2 ? this.Product.UnitPrice : this.Product.UnitPrice2) * (decimal)this.Product.Quantity - this.Product.Discount;

            foreach (var item in this.Product.SelectedCoupons.Where(c => c.DiscountValue > decimal.Zero))
            {
                productPrice -= item.DiscountValue * item.ApplyingQuantity;
            }

            return productPrice;
        }

        /// <summary>
        /// Like GetCurrentPrice with UnitPrice, but it subtracts only coupons that sit ahead of
        /// this one in SelectedCoupons. If this coupon is not in the list, IndexOf gives -1,
        /// nothing is subtracted, and the full line total comes back.
        /// </summary>
        private decimal CalculatePriceForPencentageDiscount()
        {
            decimal productPrice = this.Product.UnitPrice * this.Product.Quantity - this.Product.Discount;


            foreach (var item in this.Product.SelectedCoupons.Where(c => c.DiscountValue > decimal.Zero))
            {
                if (this.Product.SelectedCoupons.IndexOf(item) < this.Product.SelectedCoupons.IndexOf(this))
                {
                    productPrice -= item.DiscountValue * item.ApplyingQuantity;
                }
            }

            
                    
            return productPrice;
        }

        /// <summary>
        /// Price of a single unit, less the product discount and less the first selected coupon of
        /// each distinct ID. Its only caller uses it when SelectedCoupons is empty, so there it is
        /// just UnitPrice minus Discount.
        /// </summary>
        private decimal GetOneProductCurrentPrice()
        {
            decimal productPrice = this.Product.UnitPrice - this.Product.Discount;

            List<int> coupons = new List<int>();
            foreach (var item in Product.SelectedCoupons)
            {
                if (!coupons.Contains(item.ID))
                    productPrice -= item.DiscountValue * item.ApplyingQuantity;

                coupons.Add(item.ID);
            }

            return productPrice;
        }

        /// <summary>
        /// Picks the calculator in priority order: price match, then price amount, then bundled,
        /// then everything else. Every branch sets ApplyingQuantity to 1, so DiscountValue ends up
        /// equal to discount. A zero or negative result leaves the previous DiscountValue in place,
        /// which is why callers zero it first.
        /// </summary>
        public void GetDiscount()
        {
            decimal currentPrice = GetCurrentPrice();

            decimal discount = 0.0M;

            if (IsPriceMatch)
            {

                // Price match takes the gap between the current line price and the competitor
                // amount. Type 1 caps that gap at MaxDiscountLimit. Type 2 raises the target price
                // to MaxDiscountLimit when the match amount is below it; for example, price 500,
                // match 300 and limit 350 give 150. Type 3 works the same way with Cost plus
                // MaxDiscountLimit as the target.
                discount = currentPrice - PriceMatchAmount;

                if (1 == this.LimitType)
                {
                    if (discount > this.MaxDiscountLimit)
                        discount = MaxDiscountLimit;
                }
                else if (2 == this.LimitType)
                {
                    if (PriceMatchAmount < this.MaxDiscountLimit)
                        discount = currentPrice - this.MaxDiscountLimit;
                }
                else if (3 == this.LimitType)
                {
                    //this.Product.Cost - for one product!
                    if (PriceMatchAmount < this.Product.Cost + this.MaxDiscountLimit)
                        discount = currentPrice - this.Product.Cost - this.MaxDiscountLimit;

                    
                }
                else if (4 == this.LimitType)
                {
                    // Type 4 treats MaxDiscountLimit as a fraction of the current price: a 0.2
                    // limit on 500 caps the discount at 100.
                    if (discount > currentPrice * this.MaxDiscountLimit)
                        discount = currentPrice * this.MaxDiscountLimit;
                }

                this.ApplyingQuantity = 1;
            }
            else if (IsPriceAmount)
            {
                 discount = Math.Abs(ApplyingPriceAmountCouponMultiple(this));

                // Caps the discount at the remaining price so the line cannot go below zero.
                if (currentPrice - discount < 0)
                    discount = currentPrice;

                this.ApplyingQuantity = 1;
            }
            else if (this.IsBundledCoupon || this.IsBundledPlanCoupon)
            {
                discount = Math.Abs(ApplyingPromoCoupon(this));

                decimal currentPriceWithOutAnyGold;
                // When nothing is selected yet, the cap uses the price of one unit rather than the
                // whole line, so a bundled coupon on an untouched line can take off at most one
                // unit's price.
                if (this.Product.SelectedCoupons.Count > 0)
                {
                        currentPriceWithOutAnyGold = GetCurrentPrice();
                }
                else
                {
                    currentPriceWithOutAnyGold = GetOneProductCurrentPrice();
                }

                if ((currentPriceWithOutAnyGold - discount) < 0)
                    discount = currentPriceWithOutAnyGold;

                this.ApplyingQuantity = 1;
            }
            else
            {
                discount = Math.Abs(ApplyingNonPromoCouponMultiple(this));

                currentPrice = GetCurrentPrice();

                if ((currentPrice - discount) < 0)
                    discount = currentPrice;


                this.ApplyingQuantity = 1;
            }


            // Only positive discounts are stored; otherwise DiscountValue keeps whatever it held
            // before.
            if (discount > decimal.Zero)
            {
                DiscountValue = discount * this.ApplyingQuantity;
            }

  
            NotifyPropertyChanged("ApplyingQuantity");
            NotifyPropertyChanged("DiscountValue");
        }


        #region For promo coupons
        /// <summary>
        /// Amount coupons take DiscountAmount, and percentage coupons take a share of the current
        /// price, with the percentage capped at 100. Type 2 lowers the discount so the remaining
        /// price does not fall below MaxDiscountLimit: 20% of 200 is 40, but with a limit of 180 it
        /// becomes 20. Type 4 applies to amounts only, as a fraction cap. Other types change
        /// nothing, and the result is not clamped at zero.
        /// </summary>
        internal static decimal ApplyingPromoCoupon(Coupon c)
        {
            decimal currentPrice = c.GetCurrentPrice();
            decimal discount = 0;

            if (c.IsDiscountAmount)
            {
                discount = c.DiscountAmount;

                if (2 == c.LimitType)
                {
                    if ((currentPrice - discount) < c.MaxDiscountLimit)
                        discount = currentPrice - c.MaxDiscountLimit;
                }
                else if (4 == c.LimitType)
                {
                    if (discount > currentPrice * c.MaxDiscountLimit)
                        discount = currentPrice * c.MaxDiscountLimit;
                }
            }
            else if (c.IsDiscountPercent)
            {
                discount = (currentPrice / 100) * (c.DiscountPercent > 100 ? 100 : c.DiscountPercent);

                if (2 == c.LimitType)
                {
                    if ((currentPrice - discount) < c.MaxDiscountLimit)
                        discount = currentPrice - c.MaxDiscountLimit;
                }

            }

            return discount;
        }
        #endregion

        #region for non_promo coupons
        /// <summary>
        /// The same shape as the promo calculator, with a Cost-plus-limit floor for type 3, a fixed
        /// cap for type 1 on percentages, and a fraction cap for type 4 on amounts. Here the
        /// percentage is not capped at 100, and the result can come out negative when the price is
        /// already below the floor.
        /// </summary>
        internal static decimal ApplyingNonPromoCoupon(Coupon c)
        {
            decimal currentPrice = c.GetCurrentPrice();

            decimal discount = 0;
            if (c.IsDiscountAmount)
            {
                discount = c.DiscountAmount;

                if (2 == c.LimitType)
                {
                    if ((currentPrice - discount) < c.MaxDiscountLimit)
                        discount = currentPrice - c.MaxDiscountLimit;
                }
                else if (3 == c.LimitType)
                {
                    if ((currentPrice - discount) < c.Product.Cost + c.MaxDiscountLimit)
                        discount = currentPrice - c.Product.Cost - c.MaxDiscountLimit;
                }
                else if (4 == c.LimitType)
                {
                    if (discount > currentPrice * c.MaxDiscountLimit)
                        discount = currentPrice * c.MaxDiscountLimit;
                }
            }
            else if (c.IsDiscountPercent)
            {

                discount = (currentPrice / 100) * c.DiscountPercent;

                if (1 == c.LimitType)
                {
                    if (discount > c.MaxDiscountLimit)
                        discount = c.MaxDiscountLimit;
                }
                else if (2 == c.LimitType)
                {
                    if ((currentPrice - discount) < c.MaxDiscountLimit)
                        discount = currentPrice - c.MaxDiscountLimit;
                }
                else if (3 == c.LimitType)
                {
                    if ((currentPrice - discount) < c.Product.Cost + c.MaxDiscountLimit)
                        discount = currentPrice - c.Product.Cost - c.MaxDiscountLimit;
                }

            }

            return discount;
        }
        #endregion

        #region for price amount coupons
        /// <summary>
        /// Discount is the UnitPrice2-based line price less PriceAmount, bounded per type in the
        /// same way as the multiple version below. Type 4 here takes its fraction of the
        /// UnitPrice-based price instead. The result is not clamped at zero.
        /// </summary>
        internal static decimal ApplyingPriceAmountCoupon(Coupon coupon)
        {
            decimal currentPrice = coupon.GetCurrentPrice();
            decimal currentAmountPrice = coupon.GetCurrentPrice(true);

            decimal discount = currentAmountPrice - coupon.PriceAmount;
            if (1 == coupon.LimitType)
            {
                if (discount > coupon.MaxDiscountLimit)
                    discount = coupon.MaxDiscountLimit;
            }
            else if (2 == coupon.LimitType)
            {
                if (coupon.MaxDiscountLimit > coupon.PriceAmount)
                    discount = currentAmountPrice - coupon.MaxDiscountLimit;
            }
            else if (3 == coupon.LimitType)
            {
                if (coupon.PriceAmount < coupon.Product.Cost + coupon.MaxDiscountLimit)
                    discount = currentAmountPrice - coupon.Product.Cost - coupon.MaxDiscountLimit;
            }
            else if (4 == coupon.LimitType)
            {
                if (discount > currentPrice * coupon.MaxDiscountLimit)
                    discount = currentPrice * coupon.MaxDiscountLimit;
            }

            return discount;
        }
        #endregion

        #region for non_promo coupons
        internal static decimal ApplyingNonPromoCouponMultiple(Coupon c)
        {
            decimal currentPrice = c.GetCurrentPrice();

            decimal discount = 0;
            // couponsDiscount sums DiscountValue over every selected coupon on the line, including
            // copies of this group, without multiplying by ApplyingQuantity.
            decimal couponsDiscount = c.Product.SelectedCoupons.Sum(coup => coup.DiscountValue);
            var selectedCouponsTotalQuantity = c.Product.SelectedCoupons.Where(coup => c.UID == coup.UID);
            // Counts this application plus the copies already selected, but falls back to 1 when
            // that count would go past the product quantity. Example: quantity 3 with two copies
            // selected gives 3; quantity 2 with two copies selected gives 1.
            int totalQuantity = (c.Product.Quantity >= (selectedCouponsTotalQuantity.Count() + 1)) ? (selectedCouponsTotalQuantity.Count() + 1) : 1;


            if (c.IsDiscountAmount)
            {
                discount = c.DiscountAmount;

                if (2 == c.LimitType)
                {
                    // When the price left after this discount, taken across totalQuantity units,
                    // would drop under the per-unit floor, the discount is reset to reach the
                    // floor exactly. For the first copy, the excess is spread over the quantity:
                    // price 300, quantity 1, no other coupons and limit 250 give a discount of 50.
                    if (!((currentPrice * totalQuantity - couponsDiscount - discount) >= c.MaxDiscountLimit * totalQuantity))
                    {
                        if (selectedCouponsTotalQuantity.Count() == 0)
                        {
                            discount = (currentPrice * c.Product.Quantity - couponsDiscount - c.MaxDiscountLimit * c.Product.Quantity)/c.Product.Quantity;
                        }
                        else
                        {
                            discount = currentPrice * totalQuantity - couponsDiscount - c.MaxDiscountLimit * totalQuantity;
                        }
                    }
                }
                else if (3 == c.LimitType)
                {
                    // Type 3 works like type 2 with a floor of Cost plus MaxDiscountLimit per
                    // unit. In the single-unit branch, Cost is subtracted once rather than
                    // multiplied.
                    if (!((currentPrice * totalQuantity - couponsDiscount - discount) >= (c.Product.Cost + c.MaxDiscountLimit) * totalQuantity))
                    {
                        if (selectedCouponsTotalQuantity.Count() == 0)
                        {
                            discount = currentPrice - couponsDiscount - c.Product.Cost - c.MaxDiscountLimit;
                        }
                        else
                        {
                            if (totalQuantity > 1)
                            {
                                discount = currentPrice * totalQuantity - couponsDiscount - (c.Product.Cost + c.MaxDiscountLimit) * totalQuantity;
                            }
                            else
                            {
                                discount = currentPrice * totalQuantity - couponsDiscount - c.Product.Cost - c.MaxDiscountLimit * totalQuantity;
                            }
                        }
                    }

                }
                else if (4 == c.LimitType)
                {
                    // Type 4 caps the amount at MaxDiscountLimit taken as a fraction of the price
                    // left after the other coupons.
                    if (discount > (currentPrice - couponsDiscount) * c.MaxDiscountLimit)
                        discount = (currentPrice - couponsDiscount) * c.MaxDiscountLimit;
                }
            }
            else if (c.IsDiscountPercent)
            {
                // Once this coupon is already in the selected list, its percentage base counts
                // only the coupons ahead of it. This ties the result to list order, as removal
                // does.
                if (c.Product.SelectedCoupons.IndexOf(c) >= 0)
                    currentPrice = c.CalculatePriceForPencentageDiscount();

                discount = currentPrice / 100 * c.DiscountPercent;

                
                // Type 1 caps the percentage discount at MaxDiscountLimit. Types 2 and 3 use the
                // same floor rules as the amount branch, except that the first-copy type 2 case
                // divides the whole excess by the quantity.
                if (1 == c.LimitType)
                {
                    if (discount > c.MaxDiscountLimit)
                        discount = c.MaxDiscountLimit;
                }
                else if (2 == c.LimitType)
                {
                    if (!((currentPrice * totalQuantity - couponsDiscount - discount) >= c.MaxDiscountLimit * totalQuantity))
                    {
                        if (selectedCouponsTotalQuantity.Count() == 0)
                        {
                            discount = (currentPrice - couponsDiscount - c.MaxDiscountLimit) /
                                       c.Product.Quantity;
                        }
                        else
                        {
                            discount = currentPrice * totalQuantity - couponsDiscount - c.MaxDiscountLimit * totalQuantity;
                        }
                    }
                }
                else if (3 == c.LimitType)
                {
                    if (!((currentPrice * totalQuantity - couponsDiscount - discount) >= (c.Product.Cost + c.MaxDiscountLimit) * totalQuantity))
                    {
                        if (selectedCouponsTotalQuantity.Count() == 0)
                        {
                            discount = currentPrice - couponsDiscount - c.Product.Cost - c.MaxDiscountLimit;
                        }
                        else
                        {
                            if (totalQuantity > 1)
                            {
                                discount = currentPrice * totalQuantity - couponsDiscount - (c.Product.Cost + c.MaxDiscountLimit) * totalQuantity;
                            }
                            else
                            {
                                discount = currentPrice * totalQuantity - couponsDiscount - c.Product.Cost - c.MaxDiscountLimit * totalQuantity;
                            }

                        }
                    }
                }

            }

            // Negative results become zero, so GetDiscount never gets a negative value from this
            // calculator.
            return discount > 0 ? discount : 0;
        }
        #endregion

        #region for price amount coupons
        internal static decimal ApplyingPriceAmountCouponMultiple(Coupon coupon)
        {
            decimal currentPrice = coupon.GetCurrentPrice();
            decimal currentAmountPrice = coupon.GetCurrentPrice(true);

            decimal couponsDiscount = coupon.Product.SelectedCoupons.Where(c => c.UID != coupon.UID).Sum(coup => coup.DiscountValue);
            // Discount is the UnitPrice2-based line price less the coupon's target PriceAmount.
            // Example: 120 − 90 = 30, which type 1 with a limit of 20 caps at 20. Type 2 with a
            // limit of 100, above the 90 target, gives 120 − 100 = 20 instead. Type 3 uses Cost
            // plus the limit as the price to land on.
            decimal discount = currentAmountPrice - coupon.PriceAmount;
            if (1 == coupon.LimitType)
            {
                if (discount > coupon.MaxDiscountLimit)
                    discount = coupon.MaxDiscountLimit;
            }
            else if (2 == coupon.LimitType)
            {
                if (coupon.MaxDiscountLimit > coupon.PriceAmount)
                    discount = currentAmountPrice - coupon.MaxDiscountLimit;
            }
            else if (3 == coupon.LimitType)
            {
                if (coupon.PriceAmount < coupon.Product.Cost + coupon.MaxDiscountLimit)
                    discount = currentAmountPrice - coupon.Product.Cost - coupon.MaxDiscountLimit;
            }
            else if (4 == coupon.LimitType)
            {
                // Type 4 caps the discount at a fraction of the same UnitPrice2-based price.
                if (discount > currentAmountPrice * coupon.MaxDiscountLimit)
                    discount = currentAmountPrice * coupon.MaxDiscountLimit;
            }

            // Clamped at zero, so a target price above the current price yields no discount.
            return discount > 0 ? discount : 0;
        }
        #endregion
        #endregion

        #endregion
    }
}
