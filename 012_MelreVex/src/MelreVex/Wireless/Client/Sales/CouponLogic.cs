/*
 * Decides which coupons on a sale's products are applied and which are dropped. The constructor
 * collects every product's coupons into one flat list; StartProcessing then walks that list once,
 * bundled coupons first. It settles each coupon through processLogic by setting its IsProcessed,
 * IsApplying and IsMustBeDeleted flags, then removes the coupons flagged for deletion from their
 * products. processLogic reads flags set while settling earlier coupons, so a coupon's outcome
 * depends on what was settled before it. The _bundleCoupon field carries the picks of the latest
 * chosen bundle from one call to the next, so later bundles can be weighed against it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelreVex.Wireless.Client.Sales
{
    public class CouponLogic
    {
        #region Fields

        /// <summary>
        /// The products given to the constructor; the same list object is kept, and their coupons
        /// are pruned in place at the end of StartProcessing.
        /// </summary>
        private List<CouponProduct> _products;

        /// <summary>
        /// Every coupon of every product, flattened by the constructor. processLogic searches it
        /// for other copies sharing a coupon's ID, so flags set on earlier entries steer later
        /// decisions.
        /// </summary>
        private List<Coupon> _coupons = new List<Coupon>();

        /// <summary>
        /// Picks of the most recently chosen bundle, replaced whenever a bundle is applied. Its
        /// entries include picks marked for deletion, which is why totals read from it filter on
        /// IsMustBeDeleted. It starts empty for each CouponLogic instance.
        /// </summary>
        private List<Coupon> _bundleCoupon = new List<Coupon>();

        #endregion

        #region Constructor(s)

        /// <summary>
        /// Adds each product's coupon references to _coupons in product order. StartProcessing must
        /// be called afterwards for any flag to change.
        /// </summary>
        internal CouponLogic(List<CouponProduct> products)
        {
            _products = products;
            _products.ForEach(p =>
            {
                _coupons.AddRange(p.AllCoupons);
            });
        }

        #endregion

        #region Method(s)

        /// <summary>
        /// Every coupon in the list reaches processLogic, but processLogic returns at once for
        /// coupons already marked processed while an earlier one was settled. That is how settling
        /// one copy of an ID can settle its siblings.
        /// </summary>
        internal void StartProcessing()
        {
            // OrderByDescending on a bool puts bundled coupons first, and the sort is stable, so
            // the original order is kept within each group. Bundles therefore claim their copies
            // before ordinary coupons on the same products are weighed.
            _coupons = _coupons.OrderByDescending(c => c.IsBundledCoupon).ToList();

            _coupons.ForEach(coupon =>
            {
                processLogic(coupon);
            });

            // Only coupons flagged IsMustBeDeleted are removed; coupons that were processed but
            // not applied stay on the product with IsApplying false.
            _products.ForEach(p =>
            {
                p.AllCoupons.Where(c => c.IsMustBeDeleted).ForEach(c =>
                {
                    p.RemoveCoupon(c);
                });
            });
        }

        /// <summary>
        /// Settles one coupon by setting its flags and often those of other coupons with the same
        /// ID. The stages run in this order: the limit check, then the bundle path for bundled
        /// coupons whose BundledCouponQty is above zero, then the automatic or manual path for the
        /// rest. Most exits leave the coupon marked processed; the combinability branch of the
        /// automatic path instead resets its flags to false.
        /// </summary>
        private void processLogic(Coupon coupon)
        {
            if (coupon.IsProcessed)
            {
                return;
            }

            // How many applied copies of this ID are allowed: 1 by default, MultipleLimit when
            // multiple applying is on.
            var countCoupons = 1;

            if (coupon.IsMultipleApplyingAvailable)
            {
                countCoupons = coupon.MultipleLimit;
            }

            // Other copies of the same ID already settled as applied. Their ApplyingQuantity
            // totals are compared against the limit below.
            var appliedCoupons = _coupons.Where(c =>
            {
                return coupon.UID != c.UID && coupon.ID == c.ID && c.IsProcessed && c.IsApplying && !c.IsMustBeDeleted;
            }).ToList();

            if (coupon.IsBundledCoupon || coupon.IsBundledPlanCoupon)
            {
                // A bundled coupon is used up when the applied quantity divided by its per-bundle
                // size reaches the limit. The size is BundledCouponAffectedQty for bundle type and
                // BundledCouponQty otherwise. For example, a limit of 1, applied quantities
                // summing to 4 and a size of 2 give 4 / 2 = 2, which meets 1, so the coupon and
                // its unprocessed copies are dropped. A null or zero size skips this test.
                if ((coupon.IsTypeBundle
                    && coupon.BundledCouponAffectedQty != null
                    && 0 < coupon.BundledCouponAffectedQty.Value
                    && countCoupons <= (appliedCoupons.Sum(c => c.ApplyingQuantity) / coupon.BundledCouponAffectedQty)
                    ) || (!coupon.IsTypeBundle
                    && coupon.BundledCouponQty != null
                    && 0 < coupon.BundledCouponQty.Value
                    && countCoupons <= (appliedCoupons.Sum(c => c.ApplyingQuantity) / coupon.BundledCouponQty)
                    ))
                {
                    // Every copy of this ID not yet settled is dropped now, so later loop
                    // iterations return at once for them.
                    _coupons.Where(c => coupon.ID == c.ID && !c.IsProcessed).ForEach(c =>
                    {
                        c.IsMustBeDeleted = c.IsProcessed = true;
                    });

                    coupon.IsProcessed = coupon.IsMustBeDeleted = true;
                    return;
                }
            }
            else
            {
                // For ordinary coupons the limit is measured directly in applied quantity. Once it
                // is reached, the remaining copies are marked processed but not deleted, so they
                // stay on the product unapplied.
                var total = appliedCoupons.Sum(c => c.ApplyingQuantity);

                if (countCoupons <= total)
                {
                    _coupons.Where(c => coupon.ID == c.ID && !c.IsProcessed).ForEach(c =>
                    {
                        c.IsProcessed = true;
                    });

                    coupon.IsProcessed = true;
                    return;
                }
            }

            // Bundle path. A bundled coupon with a null or non-positive BundledCouponQty skips
            // this block and is handled by the automatic or manual path further down.
            if ((coupon.IsBundledCoupon || coupon.IsBundledPlanCoupon) && coupon.BundledCouponQty != null && 0 < coupon.BundledCouponQty)
            {
                // Applying a pick marks it both applied and processed.
                Action<Coupon> makeAsApply = c =>
                {
                    c.IsApplying = c.IsProcessed = true;
                };
                var bundleCouponList = new List<Coupon>();
                var mainList = new List<Coupon>();
                var discountList = new List<Coupon>();

                if (coupon.IsBundledCoupon || coupon.IsBundledPlanCoupon)
                {
                    // First pick: up to BundledCouponQty unsettled copies of this ID,
                    // non-discounted ones first because false sorts before true. They are marked
                    // processed right away so the next query cannot pick them again.
                    bundleCouponList = _coupons.Where(c => coupon.ID == c.ID && !c.IsProcessed && !c.IsMustBeDeleted).OrderBy(c => c.IsDiscounted).Take(coupon.BundledCouponQty.Value).ToList();
                    bundleCouponList.ForEach(c => c.IsProcessed = true);

                    // Second pick: up to BundledCouponAffectedQty of the remaining copies,
                    // discounted first; only the discounted ones among them join the bundle list.
                    var subBundleCouponList = _coupons.Where(c => coupon.ID == c.ID && !c.IsProcessed && !c.IsMustBeDeleted)
                        .OrderByDescending(c => c.IsDiscounted)
                        .Take(coupon.BundledCouponAffectedQty ?? 0).ToList();
                    var discountedLinkedCoupons = subBundleCouponList.Where(c => c.IsDiscounted).ToList();
                    subBundleCouponList.Where(c => coupon.IsMain).ForEach(c => c.IsProcessed = true);
                    bundleCouponList.AddRange(discountedLinkedCoupons);

                    // The qualifying and discounted roles are counted separately for the role
                    // check further down.
                    mainList = bundleCouponList.Where(c => c.IsMain && !c.IsMustBeDeleted).ToList();
                    discountList = bundleCouponList.Where(c => c.IsDiscounted && !c.IsMustBeDeleted).ToList();
                }
                else
                {
                    bundleCouponList = _coupons.Where(c => coupon.ID == c.ID && !c.IsProcessed && !c.IsMustBeDeleted).Take(coupon.BundledCouponQty.Value + (coupon.BundledCouponAffectedQty ?? 0)).ToList();
                }

                // Quantity is counted per distinct product. Several picks on the same product, as
                // CouponProductComparer judges sameness, add that product's Quantity once.
                var productsCountOriginal = bundleCouponList.Select(c => c.Product).Distinct(new CouponProductComparer()).ToList();
                var productsCount = productsCountOriginal.Sum(p => p.Quantity);

                // From here on, a missing BundledCouponAffectedQty counts as zero. If the sale has
                // fewer items than qualifying plus affected, the bundle
                // and every copy it picked are dropped. For example, 2 + 1 needed against 2 items
                // fails.
                if ((coupon.BundledCouponQty.Value + (coupon.BundledCouponAffectedQty ?? 0)) > productsCount)
                {
                    coupon.IsMustBeDeleted = true;
                    bundleCouponList.ForEach(c =>
                    {
                        c.IsProcessed = c.IsMustBeDeleted = true;
                    });
                }
                else if ((coupon.IsBundledCoupon || coupon.IsBundledPlanCoupon) && !(coupon.BundledCouponQty.Value + (coupon.BundledCouponAffectedQty ?? 0) > productsCount)
                    && (mainList.Count < coupon.BundledCouponQty.Value || discountList.Count < (coupon.BundledCouponAffectedQty ?? 0)))
                {
                    // Reached when the item count suffices but the picks lack the roles. For
                    // example, BundledCouponQty 2 and BundledCouponAffectedQty 1 need two main
                    // picks and one discounted pick, so having only one main pick drops the
                    // bundle.
                    coupon.IsMustBeDeleted = true;
                    bundleCouponList.ForEach(c =>
                    {
                        c.IsProcessed = c.IsMustBeDeleted = true;
                    });
                }
                else if (!coupon.IsBundledPlanCoupon && (productsCount - productsCountOriginal.Count(c => c.SaleItem.IsPhoneActivatedforCoupons)) < (coupon.BundledCouponQty.Value + (coupon.BundledCouponAffectedQty ?? 0)))
                {
                    // For coupons that are not plan coupons, each distinct product whose sale item
                    // is phone-activated subtracts one from the quantity total. For example,
                    // quantity 3 over products of which one is activated leaves 2, which is short
                    // of a 2 + 1 bundle.
                    coupon.IsMustBeDeleted = true;
                    bundleCouponList.ForEach(c =>
                    {
                        c.IsProcessed = c.IsMustBeDeleted = true;
                    });
                }
                else if ((coupon.BundledCouponQty.Value + (coupon.BundledCouponAffectedQty ?? 0)) == productsCount
                    && bundleCouponList.Count(c => c.IsApplying) == 0 && (coupon.IsBundledCoupon || coupon.IsBundledPlanCoupon))
                {
                    // Exact-fit case: the items match the bundle size and none of the picks is
                    // applied yet. countCoupon is how many picks get the discount: the affected
                    // count for bundle type, the qualifying count otherwise.
                    var countCoupon = coupon.IsTypeBundle ? (coupon.BundledCouponAffectedQty ?? 0) : coupon.BundledCouponQty.Value;

                    IOrderedEnumerable<Coupon> bundleSubList = null;

                    // Candidate order: discounted picks first, then non-main before main for a
                    // main plan coupon, then lowest unit price. The query is deferred and is
                    // sorted again each time it is enumerated below.
                    if (coupon.IsBundledPlanCoupon && coupon.IsMain)
                    {
                        bundleSubList = bundleCouponList.OrderByDescending(c => c.IsDiscounted).ThenBy(c => c.IsMain).ThenBy(c => c.Product.UnitPrice);
                    }
                    else
                    {
                        bundleSubList = bundleCouponList.OrderByDescending(c => c.IsDiscounted).ThenBy(c => c.Product.UnitPrice);
                    }
                    // Competing coupons: other bundled or plan-bundled coupons already applied on
                    // the products this bundle covers.
                    var coupons = productsCountOriginal.SelectMany(cp => cp.SelectedCoupons).Where(c =>
                    {
                        if (c.IsBundledCoupon || c.IsBundledPlanCoupon)
                        {
                            if (c.IsApplying && (c.UID != coupon.UID))
                            {
                                return true;
                            }
                        }

                        return false;
                    }).ToList();

                    if (coupon.IsBundledCoupon || coupon.IsBundledPlanCoupon)
                    {
                        // isCombined is set when any candidate sits on a product that is also
                        // covered by the previously chosen bundle in _bundleCoupon.
                        bool isCombined = false;
                        foreach (var cou in bundleSubList)
                        {
                            var _innerJoinQuery =
                           from f in _bundleCoupon 
                           where cou.Product.UID == f.Product.UID
                           select f;

                            if (0 < _innerJoinQuery.Count())
                            {
                                isCombined = true;
                            }
                        }

                        if (coupons.Count() > 0 | isCombined)
                        {
                            // Discount each of the first countCoupon candidates would give: the
                            // promo calculation for bundled coupons, the non-promo one otherwise.
                            Dictionary<Coupon, decimal> hashTable = new Dictionary<Coupon, decimal>();

                            foreach (Coupon temp in bundleSubList.Take(countCoupon))
                            {
                                decimal discountAmount = 0;

                                if (temp.IsBundledCoupon || temp.IsBundledPlanCoupon)
                                {
                                    discountAmount = Coupon.ApplyingPromoCoupon(temp);
                                }
                                else
                                {
                                    discountAmount = Coupon.ApplyingNonPromoCoupon(temp);
                                }

                                hashTable.Add(temp, discountAmount);
                            }

                            IEnumerable<KeyValuePair<Coupon, decimal>> firstThreeChoice;
                            // The smallest discounts are summed. For example, amounts 5, 8 and 12
                            // with BundledCouponQty 2 give 5 + 8 = 13.
                            if (!coupon.IsTypeBundle)
                            {
                                firstThreeChoice = hashTable.OrderBy(key => key.Value).Take(coupon.BundledCouponQty.Value);
                            }
                            else
                            {
                                firstThreeChoice = hashTable.OrderBy(key => key.Value).Take(coupon.BundledCouponAffectedQty ?? 0);
                            }

                            var result = firstThreeChoice.Sum(key => key.Value);

                            // A zero sum skips the comparison and leaves the competitors untouched
                            // before the bundle is applied.
                            if (decimal.Zero != result)
                            {
                                decimal totalAmountAllProduct;
                                // Against only the earlier bundle, its live picks' DiscountValue
                                // total is multiplied by their count: two live picks worth 5 each
                                // give 10 × 2 = 20. Against competing coupons, their DiscountValue
                                // is simply summed.
                                if (coupons.Count() == 0 & isCombined)
                                {
                                    totalAmountAllProduct = _bundleCoupon.Where(c => !c.IsMustBeDeleted).Sum(c => c.DiscountValue) * _bundleCoupon.Where(c => !c.IsMustBeDeleted).Count();
                                }
                                else
                                {
                                    totalAmountAllProduct = coupons.Sum(c => c.DiscountValue);
                                }

                                // A tie goes to what is already applied: this bundle wins only if
                                // its sum is strictly larger.
                                if (result <= totalAmountAllProduct)
                                {
                                    if (coupon.IsBundledPlanCoupon)
                                    {
                                        // A plan bundle yields to any applied plan coupon or to a
                                        // non-empty earlier bundle list, whose size alone is
                                        // checked here. Otherwise it takes over by un-applying and
                                        // deleting the competitors, and then goes on to apply
                                        // itself.
                                        if (coupons.Where(c => c.IsBundledPlanCoupon).Count() > 0 || _bundleCoupon.Count > 0)
                                        {
                                            bundleSubList.ForEach(c =>
                                            {
                                                c.IsProcessed = c.IsMustBeDeleted = true;
                                            });

                                            return;
                                        }
                                        else
                                        {
                                            coupons.ForEach(c =>
                                            {
                                                c.IsProcessed = c.IsMustBeDeleted = true;
                                                c.IsApplying = false;
                                            });
                                        }
                                    }
                                    else
                                    {
                                        // A regular bundle that loses drops its own candidates and
                                        // returns here. The coupon itself is dropped only if it
                                        // was one of those candidates.
                                        bundleSubList.ForEach(c =>
                                        {
                                            c.IsProcessed = c.IsMustBeDeleted = true;
                                        });

                                        return;
                                    }
                                }
                                else
                                {
                                    // This bundle is worth more: the competitors and every entry
                                    // of the earlier bundle are un-applied and deleted, and the
                                    // bundle is applied below.
                                    coupons.ForEach(c =>
                                    {
                                        c.IsProcessed = c.IsMustBeDeleted = true;
                                        c.IsApplying = false;
                                    });

                                    _bundleCoupon.ForEach(c =>
                                    {
                                        c.IsProcessed = c.IsMustBeDeleted = true;
                                        c.IsApplying = false;
                                    });
                                }
                            }
                        }
                    }
                    else if (0 < coupons.Count())
                    {
                        // Same comparison, except that the competing total is the DiscountValue
                        // sum multiplied by the number of competitors, and the earlier bundle is
                        // not consulted.
                        Dictionary<Coupon, decimal> hashTable = new Dictionary<Coupon, decimal>();

                        foreach (Coupon temp in bundleSubList.Take(countCoupon))
                        {
                            decimal discountAmount = 0;

                            if (temp.IsBundledCoupon || temp.IsBundledPlanCoupon)
                            {
                                discountAmount = Coupon.ApplyingPromoCoupon(temp);
                            }
                            else
                            {
                                discountAmount = Coupon.ApplyingNonPromoCoupon(temp);
                            }

                            hashTable.Add(temp, discountAmount);
                        }

                        IEnumerable<KeyValuePair<Coupon, decimal>> firstThreeChoice;
                        if (!coupon.IsTypeBundle)
                        {
                            firstThreeChoice = hashTable.OrderBy(key => key.Value).Take(coupon.BundledCouponQty.Value);
                        }
                        else
                        {
                            firstThreeChoice = hashTable.OrderBy(key => key.Value).Take(coupon.BundledCouponAffectedQty ?? 0);
                        }

                        var result = firstThreeChoice.Sum(key => key.Value);

                        if (decimal.Zero != result)
                        {
                            var totalAmountAllProduct = coupons.Sum(c => c.DiscountValue) * coupons.Count();

                            if (result <= totalAmountAllProduct)
                            {
                                bundleSubList.ForEach(c =>
                                {
                                    c.IsProcessed = c.IsMustBeDeleted = true;
                                });

                                return;
                            }
                            else
                            {
                                coupons.ForEach(c =>
                                {
                                    c.IsProcessed = c.IsMustBeDeleted = true;
                                    c.IsApplying = false;
                                });

                                _bundleCoupon.ForEach(c =>
                                {
                                    c.IsProcessed = c.IsMustBeDeleted = true;
                                    c.IsApplying = false;
                                });
                            }
                        }
                    }

                    // The order is materialized once so the apply and drop steps below share it.
                    var sortedBundledCoupons = bundleSubList.ToList();

                    // Serial coupons are not marked applied here, but candidates beyond
                    // countCoupon are still dropped.
                    if (!coupon.IsSerial)
                    {
                        sortedBundledCoupons.Take(countCoupon).ForEach(makeAsApply);
                    }

                    sortedBundledCoupons.Skip(countCoupon).ForEach(c => c.IsProcessed = c.IsMustBeDeleted = true);

                    if (coupon.IsBundledCoupon || coupon.IsBundledPlanCoupon)
                    {
                        // This bundle's candidates, including the dropped tail, become the earlier
                        // bundle that later coupons are compared against.
                        _bundleCoupon = sortedBundledCoupons.ToList();
                    }
                }
                else if ((coupon.BundledCouponQty.Value + (coupon.BundledCouponAffectedQty ?? 0)) < productsCount)
                {
                    // Surplus case: more items than the bundle needs. couponsProductCount starts
                    // as the picks that are neither bundled nor plan-bundled, and the quantity of
                    // their distinct products is counted.
                    var couponsProductCount = bundleCouponList.Where(c => !c.IsBundledCoupon && !c.IsBundledPlanCoupon).ToList();
                    var productsCountCoupons = couponsProductCount.Select(c => c.Product).Distinct(new CouponProductComparer()).ToList();
                    var productsCountCoupon = productsCountCoupons.Sum(p => p.Quantity);

                    if ((coupon.BundledCouponQty.Value + (coupon.BundledCouponAffectedQty ?? 0)) > productsCountCoupon)
                    {
                        // When those products fall short, a regular bundle falls back to all
                        // picks, discounted first and cheapest next. A plan bundle instead takes
                        // up to the bundle size of unapplied bundled picks.
                        if (coupon.IsBundledCoupon)
                        {
                            couponsProductCount = bundleCouponList.OrderByDescending(c => c.IsDiscounted).ThenBy(c => c.Product.UnitPrice).ToList();
                        }
                        else
                        {
                            var couponsAppliedBundle = bundleCouponList.Where(c => (c.IsBundledCoupon || c.IsBundledPlanCoupon) && !c.IsApplying)
                                                                       .Take(coupon.BundledCouponQty.Value + (coupon.BundledCouponAffectedQty ?? 0));
                            couponsProductCount = couponsAppliedBundle.ToList();
                        }

                        productsCountCoupons = couponsProductCount.Select(c => c.Product).Distinct(new CouponProductComparer()).ToList();
                        productsCountCoupon = productsCountCoupons.Sum(p => p.Quantity);

                        if ((coupon.BundledCouponQty.Value + (coupon.BundledCouponAffectedQty ?? 0)) > productsCountCoupon)
                        {
                            // Still short: the bundled picks that are already applied are used.
                            couponsProductCount = bundleCouponList.Where(c => (c.IsBundledCoupon || c.IsBundledPlanCoupon) && c.IsApplying).ToList();
                            productsCountCoupons = couponsProductCount.Select(c => c.Product).Distinct(new CouponProductComparer()).ToList();
                            productsCountCoupon = productsCountCoupons.Sum(p => p.Quantity);
                        }
                    }

                    // Competing bundled coupons applied on the chosen products, excluding this
                    // coupon by UID.
                    var selectedCoupons = productsCountCoupons.SelectMany(cp => cp.SelectedCoupons).Where(c =>
                    {
                        if (c.IsBundledCoupon || c.IsBundledPlanCoupon)
                        {
                            if (c.IsApplying && (c.UID != coupon.UID))
                            {
                                return true;
                            }
                        }

                        return false;
                    }).ToList();

                    if (coupon.IsBundledCoupon)
                    {
                        bool isCombined = false;
                        foreach (var cou in couponsProductCount)
                        {
                            var _innerJoinQuery =
                           from f in _bundleCoupon 
                           where cou.Product.UID == f.Product.UID
                           select f;

                            if (0 < _innerJoinQuery.Count())
                            {
                                isCombined = true;
                            }
                        }

                        if (selectedCoupons.Count() > 0 | isCombined)
                        {
                            // Unlike the exact-fit case, every candidate is evaluated, not only
                            // the first countCoupon. Promo discounts are stored in DiscountAmount
                            // for the total computed below.
                            Dictionary<Coupon, decimal> hashTable = new Dictionary<Coupon, decimal>();

                            foreach (Coupon temp in couponsProductCount)
                            {
                                decimal discountAmount = 0;

                                if (temp.IsBundledCoupon || temp.IsBundledPlanCoupon)
                                {
                                    discountAmount = Coupon.ApplyingPromoCoupon(temp);
                                    temp.DiscountAmount = discountAmount;
                                }
                                else
                                {
                                    discountAmount = Coupon.ApplyingNonPromoCoupon(temp);
                                }

                                hashTable.Add(temp, discountAmount);
                            }

                            IEnumerable<KeyValuePair<Coupon, decimal>> firstThreeChoice;
                            if (!coupon.IsTypeBundle)
                            {
                                firstThreeChoice = hashTable.OrderBy(key => key.Value).Take(coupon.BundledCouponQty.Value);
                            }
                            else
                            {
                                firstThreeChoice = hashTable.OrderBy(key => key.Value).Take(coupon.BundledCouponAffectedQty ?? 0);
                            }

                            var result = firstThreeChoice.Sum(key => key.Value);

                            // Here result only decides whether the comparison runs; the comparison
                            // itself uses totalDiscountAmountCoupon.
                            if (decimal.Zero != result)
                            {
                                var _CouponList = new List<Coupon>();
                                // Copies of this ID still unapplied on the chosen products,
                                // discounted ones preferred, up to BundledCouponQty and ordered
                                // cheapest first. If none is discounted, any unapplied copies of
                                // this ID are taken instead.
                                var coupondiscountedList = productsCountCoupons.SelectMany(cp => cp.AllCoupons).Where(c =>
                                {
                                    if (c.IsBundledCoupon || c.IsBundledPlanCoupon)
                                    {
                                        if ((!c.IsApplying) && (c.ID == coupon.ID) && c.IsDiscounted)
                                        {
                                            return true;
                                        }
                                    }

                                    return false;
                                }).Take(coupon.BundledCouponQty.Value).ToList();

                                if (coupondiscountedList.Count > 0)
                                {
                                    _CouponList = coupondiscountedList.OrderBy(c => c.Product.UnitPrice).ToList();
                                }
                                else
                                {
                                    _CouponList = productsCountCoupons.SelectMany(cp => cp.AllCoupons).Where(c =>
                                    {
                                        if (c.IsBundledCoupon || c.IsBundledPlanCoupon)
                                        {
                                            if ((!c.IsApplying) && (c.ID == coupon.ID))
                                            {
                                                return true;
                                            }
                                        }

                                        return false;
                                    }).Take(coupon.BundledCouponQty.Value)
                                    .ToList();
                                }

                                // The sum is multiplied by the count: two copies with
                                // DiscountAmount 3 each give 6 × 2 = 12.
                                decimal totalDiscountAmountCoupon = _CouponList.Sum(c => c.DiscountAmount) * _CouponList.Count();

                                decimal totalAmountAllProduct;
                                // The competitor total is likewise multiplied by the competitor
                                // count. When only the product overlap triggered the comparison,
                                // it comes from the earlier bundle's live picks instead.
                                if (selectedCoupons.Count() == 0 & isCombined)
                                {
                                    totalAmountAllProduct = _bundleCoupon.Where(c => !c.IsMustBeDeleted).Sum(c => c.DiscountValue) * _bundleCoupon.Where(c => !c.IsMustBeDeleted).Count();
                                }
                                else
                                {
                                    totalAmountAllProduct = selectedCoupons.Sum(c => c.DiscountValue) * selectedCoupons.Count();
                                }

                                // If this coupon's total does not exceed the competitors', its
                                // candidates are dropped and processing stops. Otherwise the
                                // competitors are un-applied and deleted, and the bundle is
                                // applied below.
                                if (totalDiscountAmountCoupon <= totalAmountAllProduct)
                                {
                                    couponsProductCount.ForEach(c =>
                                    {
                                        c.IsProcessed = c.IsMustBeDeleted = true;
                                    });

                                    return;
                                }
                                else
                                {
                                    selectedCoupons.ForEach(c =>
                                    {
                                        c.IsProcessed = c.IsMustBeDeleted = true;
                                        c.IsApplying = false;
                                    });
                                }
                            }
                        }
                    }
                    else if (0 < selectedCoupons.Count())
                    {
                        // Plan-bundle counterpart: it runs only when competitors exist, ignores
                        // the earlier bundle, and counts every unapplied copy of this ID without a
                        // limit.
                        Dictionary<Coupon, decimal> hashTable = new Dictionary<Coupon, decimal>();

                        foreach (Coupon temp in couponsProductCount)
                        {
                            decimal discountAmount = 0;

                            if (temp.IsBundledCoupon || temp.IsBundledPlanCoupon)
                            {
                                discountAmount = Coupon.ApplyingPromoCoupon(temp);
                                temp.DiscountAmount = discountAmount;
                            }
                            else
                            {
                                discountAmount = Coupon.ApplyingNonPromoCoupon(temp);
                            }

                            hashTable.Add(temp, discountAmount);
                        }

                        IEnumerable<KeyValuePair<Coupon, decimal>> firstThreeChoice;
                        if (!coupon.IsTypeBundle)
                        {
                            firstThreeChoice = hashTable.OrderBy(key => key.Value).Take(coupon.BundledCouponQty.Value);
                        }
                        else
                        {
                            firstThreeChoice = hashTable.OrderBy(key => key.Value).Take(coupon.BundledCouponAffectedQty ?? 0);
                        }

                        var result = firstThreeChoice.Sum(key => key.Value);

                        if (decimal.Zero != result)
                        {
                            var _CouponList = productsCountCoupons.SelectMany(cp => cp.AllCoupons).Where(c =>
                            {
                                if (c.IsBundledCoupon || c.IsBundledPlanCoupon)
                                {
                                    // This matches by ID, so every unapplied copy of this
                                    // coupon on these products is counted.
                                    if ((!c.IsApplying) && (c.ID == coupon.ID))
                                    {
                                        return true;
                                    }
                                }

                                return false;
                            }).ToList();

                            decimal totalDiscountAmountCoupon = _CouponList.Sum(c => c.DiscountAmount) * _CouponList.Count();
                            decimal totalAmountAllProduct = selectedCoupons.Sum(c => c.DiscountValue) * selectedCoupons.Count();

                            if (totalDiscountAmountCoupon <= totalAmountAllProduct)
                            {
                                couponsProductCount.ForEach(c =>
                                {
                                    c.IsProcessed = c.IsMustBeDeleted = true;
                                });

                                return;
                            }
                            else
                            {
                                selectedCoupons.ForEach(c =>
                                {
                                    c.IsProcessed = c.IsMustBeDeleted = true;
                                    c.IsApplying = false;
                                });
                            }
                        }
                    }

                    if (coupon.IsBundledCoupon)
                    {
                        // Apply step for a regular bundle. count is the affected quantity for
                        // bundle type and BundledCouponQty otherwise.
                        var count = coupon.IsTypeBundle ? (coupon.BundledCouponAffectedQty ?? 0) : coupon.BundledCouponQty.Value;

                        // When the candidates' products hold no more than the bundle needs, the
                        // first count candidates are applied in their current order and the rest
                        // are dropped.
                        if (coupon.BundledCouponQty.Value + (coupon.BundledCouponAffectedQty ?? 0) >= productsCountCoupon)
                        {
                            couponsProductCount.Take(count).ForEach(makeAsApply);
                            couponsProductCount.Skip(count).ForEach(c => c.IsProcessed = c.IsMustBeDeleted = true);
                            _bundleCoupon = couponsProductCount.ToList();
                        }
                        else
                        {
                            var CouponAppliedList = new List<Coupon>();

                            // Otherwise unapplied discounted copies of this ID on those products
                            // are applied cheapest first. If none exist, only unapplied entries
                            // with this coupon's own UID are used.
                            var CouponList = productsCountCoupons.SelectMany(cp => cp.AllCoupons).Where(c =>
                            {
                                if (c.IsBundledCoupon || c.IsBundledPlanCoupon)
                                {
                                    if ((!c.IsApplying) && (c.ID == coupon.ID) && c.IsDiscounted)
                                    {
                                        return true;
                                    }
                                }

                                return false;
                            }).ToList();

                            if (CouponList.Count > 0)
                            {
                                CouponAppliedList = CouponList.OrderBy(c => c.Product.UnitPrice).ToList();
                            }
                            else
                            {
                                CouponAppliedList = productsCountCoupons.SelectMany(cp => cp.AllCoupons).Where(c =>
                                {
                                    if (c.IsBundledCoupon || c.IsBundledPlanCoupon)
                                    {
                                        if ((!c.IsApplying) && (c.UID == coupon.UID))
                                        {
                                            return true;
                                        }
                                    }

                                    return false;
                                }).ToList();
                            }

                            if (!coupon.IsTypeBundle)
                            {
                                // For non-bundle type, count is BundledCouponQty, which the
                                // enclosing check keeps above zero. It is rounded down to whole
                                // bundles by integer division: with count 2 and 5 candidates, 2 ×
                                // (5 / 2) = 4 are applied and the fifth is dropped.
                                count = count * (CouponAppliedList.Count / count);
                            }

                            CouponAppliedList.Take(count).ForEach(makeAsApply);
                            CouponAppliedList.Skip(count).ForEach(c => c.IsProcessed = c.IsMustBeDeleted = true);
                            _bundleCoupon = CouponAppliedList.ToList();
                        }
                    }
                    else if (coupon.IsDiscountAmount)
                    {
                        // Amount discounts go to the items with the highest price after their
                        // existing discount.
                        List<Coupon> sortedCouponByPriceList = couponsProductCount.OrderByDescending(c => (c.Product.UnitPrice - c.Product.Discount)).ToList();

                        var countCoupon = coupon.IsTypeBundle ? (coupon.BundledCouponAffectedQty ?? 0) : coupon.BundledCouponQty.Value;

                        sortedCouponByPriceList.Take(countCoupon).ForEach(makeAsApply);
                        sortedCouponByPriceList.Skip(countCoupon).ForEach(c => c.IsProcessed = c.IsMustBeDeleted = true);
                    }
                    else if (coupon.IsDiscountPercent)
                    {
                        // Percent discounts go to the cheapest items by unit price. A plan bundle
                        // that is neither amount nor percent applies nothing at this point.
                        List<Coupon> sortedCouponByPriceList = couponsProductCount.OrderBy(c => c.Product.UnitPrice).ToList();

                        var count = coupon.IsTypeBundle ? (coupon.BundledCouponAffectedQty ?? 0) : coupon.BundledCouponQty.Value;

                        sortedCouponByPriceList.Take(count).ForEach(makeAsApply);
                        sortedCouponByPriceList.Skip(count).ForEach(c => c.IsProcessed = c.IsMustBeDeleted = true);
                    }
                }

                // Every bundle path that does not return ends here with the coupon marked
                // processed. This includes items equal to the bundle size with a pick already
                // applied, which changes no picks.
                coupon.IsProcessed = true;
                return;
            }

            // Automatic path for coupons not yet applied. applyingcoupons counts entries with this
            // ID among the product's selected coupons.
            if (coupon.IsAutomaticallyApplied && !coupon.IsApplying)
            {
                var applyingcoupons = coupon.Product.SelectedCoupons.Count(i => coupon.ID == i.ID);

                // The coupon is dropped when the multiple limit would be exceeded (limit 2 with 2
                // selected gives 3 > 2), or a single-use coupon of this ID is already selected. It
                // is also dropped when its plan flag does not match the item's phone activation,
                // or when it is a plan coupon whose ID is already selected. A non-activated item
                // still accepts a plan coupon when its ProductType is "ACT".
                if ((coupon.IsMultipleApplyingAvailable && ((applyingcoupons + 1) > coupon.MultipleLimit)) || (!coupon.IsMultipleApplyingAvailable && 1 <= applyingcoupons)
                    || (coupon.Product.SaleItem.IsPhoneActivatedforCoupons && !coupon.IsProductPlanCoupon)
                    || (!coupon.Product.SaleItem.IsPhoneActivatedforCoupons && coupon.IsProductPlanCoupon && coupon.Product.SaleItem.ProductType != "ACT")
                    || (coupon.IsProductPlanCoupon && applyingcoupons > 0))
                {
                    coupon.IsMustBeDeleted = true;
                    coupon.IsProcessed = true;

                    return;
                }

                // Price-amount coupons use their own calculation; everything else uses the
                // non-promo one.
                var discountAmount = coupon.IsPriceAmount ? Coupon.ApplyingPriceAmountCoupon(coupon) : Coupon.ApplyingNonPromoCoupon(coupon);

                // Combinability conflict: this coupon cannot combine and the product already has
                // other selected coupons, or another selected coupon cannot combine.
                if ((!coupon.IsCanBeCombined && 0 < coupon.Product.SelectedCoupons.Count() && coupon.Product.SelectedCoupons.Count(c => c.UID == coupon.UID) == 0)
                    || 0 < coupon.Product.SelectedCoupons.Count(c => !c.IsCanBeCombined && c.UID != coupon.UID))
                {
                    // The conflict is settled by value against the DiscountValue total of the
                    // distinct selected coupons, as CouponComparer judges sameness.
                    var totalDiscountAmountOfAllCoupons = coupon.Product.SelectedCoupons.Distinct(new CouponComparer()).Sum(c => c.DiscountValue);

                    if (discountAmount <= totalDiscountAmountOfAllCoupons || 0 < coupon.Product.SelectedCoupons.Count(c => c.UID != coupon.UID && c.IsBundledCoupon))
                    {
                        // This coupon loses, including whenever another bundled coupon is selected
                        // on the product. All its flags are reset to false, so it is neither
                        // applied nor deleted and stays on the product.
                        coupon.IsApplying = coupon.IsMustBeDeleted = coupon.IsProcessed = false;
                        return;
                    }
                    else
                    {
                        // This coupon wins: the selected coupons are un-applied and marked
                        // processed, but not deleted.
                        coupon.Product.SelectedCoupons.ForEach(c =>
                        {
                            c.IsProcessed = true;
                            c.IsApplying = false;
                        });
                    }
                }

                // A positive discount is applied unless a limit is full; zero or a negative amount
                // drops the coupon.
                if (decimal.Zero < discountAmount)
                {
                    var appliedIdCoupons = _coupons.Where(c => coupon.ID == c.ID && c.IsProcessed && !c.IsMustBeDeleted && c.IsApplying);

                    // Global limit over applied copies of this ID across all products. For
                    // example, MultipleLimit 2 with two applied copies leaves this one processed
                    // but not applied.
                    if (coupon.IsMultipleApplyingAvailable && (appliedIdCoupons.Count() >= coupon.MultipleLimit))
                    {
                        coupon.IsProcessed = true;
                    }
                    else
                    {
                        // Per-product limit, counted only among copies of this ID on this coupon's
                        // product.
                        var appliedProductCoupons = _coupons.Where(c => coupon.ID == c.ID && coupon.Product.UID == c.Product.UID && c.IsProcessed && !c.IsMustBeDeleted && c.IsApplying);

                        if (coupon.IsMultipleApplyingAvailablePerProduct && (appliedProductCoupons.Count() >= coupon.MultipleLimitPerProduct))
                        {
                            coupon.IsProcessed = true;
                        }
                        else
                        {
                            // Serial coupons that pass every limit are only marked processed, not
                            // applied.
                            if (coupon.IsSerial)
                            {
                                coupon.IsProcessed = true;
                            }
                            else
                            {
                                coupon.IsApplying = coupon.IsProcessed = true;
                            }
                        }
                    }
                }
                else
                {
                    coupon.IsMustBeDeleted = coupon.IsProcessed = true;
                }
            }
            else if (!coupon.IsApplying && !coupon.IsPriceMatch)
            {
                // Manual path for coupons not yet applied and not price matches. It checks the
                // plan flag against phone activation without the "ACT" exception of the automatic
                // path, and rejects a plan coupon whose ID is already selected.
                var applyingcoupons = coupon.Product.SelectedCoupons.Count(i => coupon.ID == i.ID);

                if ((coupon.Product.SaleItem.IsPhoneActivatedforCoupons && !coupon.IsProductPlanCoupon)
                   || (!coupon.Product.SaleItem.IsPhoneActivatedforCoupons && coupon.IsProductPlanCoupon)
                   || (coupon.IsProductPlanCoupon && applyingcoupons > 0))
                {
                    coupon.IsMustBeDeleted = true;
                    coupon.IsProcessed = true;

                    return;
                }

                var discountAmount = coupon.IsPriceAmount ? Coupon.ApplyingPriceAmountCoupon(coupon) : Coupon.ApplyingNonPromoCoupon(coupon);

                // A manual coupon with a positive discount is not marked applied here; it only
                // avoids deletion.
                if (decimal.Zero >= discountAmount)
                {
                    coupon.IsMustBeDeleted = true;
                }
            }
                
            // Coupons that were already applied, or are price matches, skip both paths and are
            // only marked processed here.
            coupon.IsProcessed = true;
        }

        #endregion
    }
}
