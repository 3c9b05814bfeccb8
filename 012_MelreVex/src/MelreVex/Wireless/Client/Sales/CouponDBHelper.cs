/*
 * Builds the list of products on the current receipt that coupons can apply to, and attaches to
 * them the coupons that a remote data call returns. GetCouponList first groups completed receipt
 * items by BundleID and pairs each non-plan item with plan ("ACT") items. It then turns each group
 * into a table of query parameters under a fresh Guid and records which sale item each Guid stands
 * for. All tables go to TransportFacade.CallDac in one call, and each returned row is matched back
 * to a CouponProduct through the Guid map and the groups before a Coupon is built from it. Return
 * products then get serial coupon ids from the coupon service, and CouponComparer compares coupons
 * by UID.
 */
using ValnoLia.Contract.Coupons;
using MelreVex.Wireless.Business.Sales;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MelreVex.Wireless.Client;
using System.Data;

namespace MelreVex.Wireless.Client.Sales
{
    /// <summary>
    /// Holds no state of its own; every call to GetCouponList rebuilds all of its dictionaries from
    /// the current receipt.
    /// </summary>
    static class CouponDBHelper
    {
        /// <summary>
        /// Gets Coupon List
        /// </summary>
        /// <param name="context">Sales context</param>
        /// <param name="domain">Coupon domain</param>
        /// <returns>Coupon List</returns>
        internal static List<CouponProduct> GetCouponList(Context context, Domain domain)
        {
            // The receipt's items are walked several times below, and items.Count is also the base
            // for group keys that cannot use a BundleID.
            var items = context.Form.cashRegisterProcessComponent.CurrentReceipt.SaleItems;
            
            //Dictionary containigns all groups of products(productID = unitPrice) used for getting coupon info (by BundleID)
            Dictionary<int, List<SaleItem>> couponProductGroups = new Dictionary<int, List<SaleItem>>(); 
            // Each value here is the same list object that couponProductGroups holds under the
            // same key, with one completed item in it, so this dictionary ends up with exactly one
            // entry per completed item and none of the plan pairs.
            Dictionary<int, List<SaleItem>> plansAndAssociatedProducts = new Dictionary<int, List<SaleItem>>(); //Dictionary containigns products with associated plan \ plan
            // Query parameters for the service, one Hashtable per Guid; result rows are traced
            // back through these Guids via saleItems.
            Dictionary<Guid, IDictionary> dictionary = new Dictionary<Guid, IDictionary>();
            // Maps each query Guid to the sale item it was built for, and result rows are tied to
            // products through this map.
            Dictionary<Guid, SaleItem> saleItems = new Dictionary<Guid, SaleItem>();
            // Plan items with positive quantity, whether completed or not; completed non-plan
            // items are paired against these.
            List<SaleItem> plansList = new List<SaleItem>();
            
            // Offset for keys of groups that cannot use their BundleID. Keys start at items.Count,
            // or above the largest BundleID when that is higher, and go up by one for each such
            // group, so these extra groups never share a key with each other or with a bundle.
            int count = 0;
            foreach (SaleItem item in items)
                if (item.BundleID >= items.Count + count)
                    count = item.BundleID - items.Count + 1;

            foreach (SaleItem item in items)
                if (item.ProductType == "ACT" && item.Quantity > 0)
                    plansList.Add(item);

            foreach (SaleItem item in items)
            {
                // Items that are not completed take no part in grouping, pairing, queries or the
                // returned products.
                if (item.IsCompleted)
                {
                    List<SaleItem> itemGroup = null;
                    List<SaleItem> planPair = null;

                    // A new list for each item, so each group holds only this one item; items that
                    // share a BundleID are not merged, and the second and later ones go under
                    // extra keys.
                    itemGroup = new List<SaleItem>();

                    //Add item to group by bundle ID
                    if (!couponProductGroups.ContainsKey(item.BundleID))
                    {
                        couponProductGroups[item.BundleID] = itemGroup;
                        plansAndAssociatedProducts[item.BundleID] = itemGroup;
                    }
                    else
                    {
                        // Example: with 5 items, a largest BundleID of 3 and count 0, the first
                        // repeated BundleID goes under key 5 and count becomes 1, so the next
                        // extra key is 6.
                        couponProductGroups[items.Count + count] = itemGroup;
                        plansAndAssociatedProducts[items.Count + count] = itemGroup;
                        count++;
                    }
                    // Plan items only get their own single-item group; pairs are built only for
                    // non-plan items.
                    if (item.ProductType != "ACT")
                    {
                        foreach (var plan in plansList)
                        {
                            // Each pair is a fresh two-element list, plan first and item second,
                            // stored under the next extra key; the item's own single group stays
                            // as well.
                            planPair = new List<SaleItem>();
                            //Add activation if it is used
                            if (item.IsPhoneActivatedforCoupons)
                            {
                                // An item activated for coupons is paired only with the plan of
                                // its own bundle, and the loop stops. If plansList has no plan
                                // with that BundleID, the item is not paired.
                                var ownPlan = plansList.FirstOrDefault(s => s.BundleID == item.BundleID);
                                if (ownPlan == null)
                                    break;
                                planPair.Add(ownPlan);
                                planPair.Add(item);
                                couponProductGroups[items.Count + count] = planPair;
                                count++;
                                break;
                            }
                            else
                            {
                                // Without activation for coupons, the item is paired with every
                                // plan on the receipt; with two plans and 5 items at count 2,
                                // pairs go under keys 7 and 8.
                                planPair.Add(plan);
                                planPair.Add(item); 
                                couponProductGroups[items.Count + count] = planPair;
                                count++;
                            }
                        }                     
                    }
                    // The item is added only after the list was stored, which works because both
                    // dictionaries hold the same list reference.
                    itemGroup.Add(item);
                }
            }
            //end of filling the couponProductGroups dictionary---------------------------

            //begin of generation Query Parameters and Retrieve Coupons List---------------
            foreach (var key in couponProductGroups)
            {
                var singleGroup = couponProductGroups[key.Key]; //Get single products group from couponProductGroups
                // A group holding a plan with quantity of zero or more becomes one plan-level
                // query, and a group without one becomes one query per qualifying item. A plan of
                // quantity 0 takes this route even though it was never paired. Groups whose plan
                // lacks ProductDescription or ProductInstructionsData send nothing.
                var actItem = singleGroup.FirstOrDefault(i => "ACT" == i.ProductType && 0 <= i.Quantity);
                if (actItem == null)
                {
                    foreach (var item in singleGroup)
                    {
                        // Incomplete items and items with negative quantity or cost are left out
                        // of the queries.
                        if (!item.IsCompleted || item.Quantity < 0 || item.Cost < 0)
                        {
                            continue;
                        }
                        // Items that carry a SuggestItemMasterProductID are not queried on their
                        // own.
                        if (item.SuggestItemMasterProductID != null)
                            continue;

                        // productID is sent as text and unitPrice in its own type.
                        // EffectiveDateTime is local time as zone-less "yyyy-MM-ddTHH:mm:ss" text,
                        // and LocationID is the current store identity.
                        IDictionary d = new Hashtable();
                        d.Add("productID", item.ProductID.ToString());
                        d.Add("unitPrice", item.UnitPrice);
                        d.Add("EffectiveDateTime", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss"));
                        d.Add("LocationID", WirelessClient.ApplicationClient.GetCurrentStoreIdentity());
                        
                        if (item.ProductDescription != null && item.ProductDescription.ActivationSpecialInstructString != null
                            && item.ProductDescription.ActivationSpecialInstructString != "")
                        {
                            //it is a phone for Sprint, we get plan ID, plan option, contract term,  
                            //contract type  and IMEI from its ActivationSpecialInstructString
                            string contractTerm = string.Empty;
                            string contractType = string.Empty;
                            string planID = string.Empty;
                            string planOptions = string.Empty;
                            // Fields are '^'-separated and read by position only when present:
                            // field 16 goes to planID, 27 to contractTerm and 28 to contractType,
                            // while missing fields leave empty strings.
                            string[] phoneInstructStr = item.ProductDescription.ActivationSpecialInstructString.Split('^');
                            if (16 < phoneInstructStr.Length)
                                planID = phoneInstructStr[16];
                            if (27 < phoneInstructStr.Length)
                                contractTerm = phoneInstructStr[27];
                            if (28 < phoneInstructStr.Length)
                                contractType = phoneInstructStr[28];
                            if (33 <= phoneInstructStr.Length)
                            {
                                // Options are taken from field 34 and every fourth field after it,
                                // each non-empty one followed by '^'. Example: 42 fields with "A"
                                // at 34 and "" at 38 give planOptions "A^".
                                for (int i = 34; i < phoneInstructStr.Length; i = i + 4)
                                {
                                    if (!string.IsNullOrEmpty(phoneInstructStr[i]))
                                        planOptions += phoneInstructStr[i] + "^";
                                }
                            }

                            d.Add("contractTerm", contractTerm);
                            d.Add("contractType", contractType);
                            d.Add("planID", planID);
                            d.Add("planOptions", planOptions);
                        }
                        //if it is exchanged sale, we pass in the Transaction ID
                        else if ((item.ProductDescription != null) && (item.ProductDescription.ProductInstructionsData != null))
                        {
                            var productInstructStr = item.ProductDescription.ProductInstructionsData.Split('^');
                            // An exchange sale is recognised by "CellPhoneExchange" in the first
                            // field; field 1 is then sent as TransactionID, but only when there
                            // are at least three fields.
                            if (2 < productInstructStr.Length && "CellPhoneExchange".Equals(productInstructStr[0]))
                                d.Add("TransactionID", productInstructStr[1]);
                        }

                        // saleItems and dictionary share this key, which is how the service's
                        // result for this query is traced back to this item.
                        Guid saleItemKey = Guid.NewGuid();
                        saleItems[saleItemKey] = item;
                        dictionary.Add(saleItemKey, d);
                    }
                }
                else if (actItem.ProductDescription != null && actItem.ProductDescription.ProductInstructionsData != null)
                {
                    // productID and unitPrice collect every qualifying non-plan item of the group
                    // as '^'-terminated lists; for a pair that is one item, for example productID
                    // "1234^".
                    string productID = string.Empty;
                    string unitPrice = string.Empty;
                    int seekInMain = 0; // used to determine which activation the Special coupons should be imported from         
                    int isCustomerPhone = 0;
                    // The lambda runs once per non-plan item, and its return skips only that item.
                    singleGroup.Where(i => "ACT" != i.ProductType).ForEach(i =>
                    {
                        if (!i.IsCompleted || i.Quantity < 0 || i.Cost < 0)
                        {
                            return;
                        }

                        productID += i.ProductID.ToString() + @"^";
                        unitPrice += i.UnitPrice.ToString() + @"^";
                        // Overwritten for each item, so the last qualifying item decides: 1 when
                        // it shares the plan's BundleID, otherwise 0.
                        seekInMain = Convert.ToInt32(i.BundleID == actItem.BundleID);

                        Guid saleItemKey = Guid.NewGuid();
                        saleItems[saleItemKey] = i;
                    });

                    // When no non-plan item qualified, a plan that is alone in its bundle on the
                    // receipt is sent with both seekInMain and IsCustomerPhone set to 1.
                    singleGroup.Where(i => "ACT" == i.ProductType).ForEach(i =>
                    {
                        if (string.IsNullOrEmpty(productID))
                        {
                            int countPlan = 0;
                            foreach (SaleItem si in items)
                            {
                                if (si.BundleID == i.BundleID)
                                {
                                    countPlan++;
                                }
                            }
                            // countPlan includes the plan itself, so a value below 2 means no
                            // other receipt item, completed or not, shares its BundleID.
                            if (countPlan < 2)
                            {
                                seekInMain = 1;
                                isCustomerPhone = 1;
                            }
                        }
                    });

                    string contractTerm = string.Empty;
                    string contractType = string.Empty;
                    // For plan queries, planID is the plan's own ProductID rather than a field.
                    // Contract term, type and options come from ProductInstructionsData at the
                    // same positions used for phones above.
                    string planID = actItem.ProductID.ToString();
                    string planOptions = string.Empty;
                    string[] planDescrStr = actItem.ProductDescription.ProductInstructionsData.Split('^');
                    if (27 < planDescrStr.Length)
                        contractTerm = planDescrStr[27];
                    if (28 < planDescrStr.Length)
                        contractType = planDescrStr[28];
                    if (33 <= planDescrStr.Length)
                    {
                        for (int i = 34; i < planDescrStr.Length; i = i + 4)
                        {
                            if (!string.IsNullOrEmpty(planDescrStr[i]))
                                planOptions += planDescrStr[i] + "^";
                        }
                    }
                    // The plan's Guid maps to the plan item, so every row returned for this query
                    // starts from the plan and is re-resolved within the groups below.
                    Guid planKey = Guid.NewGuid();
                    saleItems[planKey] = actItem;
                    IDictionary dictPlan = new Hashtable();
                    dictPlan.Add("productID", productID);
                    dictPlan.Add("unitPrice", unitPrice);
                    dictPlan.Add("contractTerm", contractTerm);
                    dictPlan.Add("contractType", contractType);
                    dictPlan.Add("planID", planID);
                    dictPlan.Add("planOptions", planOptions);
                    dictPlan.Add("EffectiveDateTime", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss"));
                    dictPlan.Add("LocationID", WirelessClient.ApplicationClient.GetCurrentStoreIdentity());
                    // seekInMain and IsCustomerPhone are sent as the ints 0 or 1.
                    dictPlan.Add("seekInMain", seekInMain);
                    dictPlan.Add("IsCustomerPhone", isCustomerPhone);
                    dictionary.Add(planKey, dictPlan);
                }
            }

            // One CouponProduct per completed item, built from the single-item groups; coupons are
            // attached to these objects below, and this same list is returned.
            List<CouponProduct> productToCoupon = new List<CouponProduct>();

            foreach (var kvp in plansAndAssociatedProducts)            //Creating a new CouponProduct obj
            {
                foreach (SaleItem item in kvp.Value)
                {
                    // ExtendedPrice is unit price times quantity minus the discount, so a unit
                    // price of 10, quantity 2 and discount 3 give 17. UnitPrice2 and Discount2
                    // start out equal to UnitPrice and Discount.
                    CouponProduct product = new CouponProduct()
                    {
                        ID = item.ProductID,
                        Name = item.Description,
                        Cost = item.ProductCost,
                        UnitPrice = item.UnitPrice,
                        UnitPrice2 = item.UnitPrice, //Used for calculation of possible price for coupons with specific price
                        ExtendedPrice = item.UnitPrice * (decimal)item.Quantity - item.Discount,
                        Quantity = item.Quantity,
                        Discount = item.Discount,
                        Discount2 = item.Discount, //Used in OSC client
                        SaleItem = item
                    };

                    productToCoupon.Add(product);
                }
            }

            Dictionary<Guid, DataSet> couponsFromSvc = new Dictionary<Guid, DataSet>();

            // No call is made when there are no queries; couponsFromSvc then stays an empty
            // dictionary and the matching loop does nothing.
            if (0 < dictionary.Count())
            {
                // The as-cast gives null when the reply is not a Dictionary<Guid, DataSet>, and
                // the check below then returns the products with no coupons and no serial ids.
                couponsFromSvc = TransportFacade.CallDac("GetCouponList", dictionary) as Dictionary<Guid, DataSet>;
            }

            if (couponsFromSvc == null)
            {
                return productToCoupon;
            }

            // Keys of groups already picked by the fallback search below; results handled later
            // skip these groups.
            List<int> groupsSatisfyingPlanLevelCoupons = new List<int>();

            foreach (var kvpResult in couponsFromSvc)
            {
                // Holds the key of the group in which the fallback search last found an item among
                // this result's rows; -1 means none.
                int? groupWhereSrcIsFound = -1;
                foreach (DataRow row in kvpResult.Value.Tables[0].Rows)
                {
                    CouponProduct currentProduct = null;
                    int productID = 0;
                    // Starts again from the query's own item on every row, because the plan branch
                    // below replaces saleItem.
                    SaleItem saleItem = saleItems[kvpResult.Key];
                    int productBundl = saleItem.BundleID;
                    // A row with a null ProductID keeps productID 0 and the query's own item,
                    // which below matches a product by its SaleItem alone.
                    if (!row.IsNull("ProductID"))
                    {
                        productID = Convert.ToInt32(row["ProductID"]);

                        // Rows for a plan query name a product of the group, so the item is
                        // resolved again: first in the group keyed by the plan's BundleID, then
                        // across all groups that contain the plan.
                        if ("ACT" == saleItem.ProductType)
                        {
                            List<SaleItem> saleItemFromCollection;
                            // The group under a BundleID key holds the first completed item with
                            // that BundleID; when no such group exists, the row is skipped.
                            couponProductGroups.TryGetValue(saleItem.BundleID, out saleItemFromCollection);
                            if (saleItemFromCollection == null)
                            {
                                continue;
                            }
                            // Main plan coupons go to an item activated for coupons, other plan
                            // coupons go to a non-plan item, and all other coupons go to any item
                            // with the row's ProductID.
                            if (IsPlanCoupon(row) && Convert.ToBoolean(row["IsMain"]))
                            {
                                saleItem = saleItemFromCollection.FirstOrDefault(s => productID == s.ProductID && s.IsPhoneActivatedforCoupons);
                            }
                            else if (IsPlanCoupon(row))
                            {
                                saleItem = saleItemFromCollection.FirstOrDefault(s => productID == s.ProductID && s.ProductType != "ACT");
                            }
                            else
                                saleItem = saleItemFromCollection.FirstOrDefault(s => productID == s.ProductID);
                            if (saleItem == null)
                            {
                                //Теперь необходимо найти, с какой активацией нужно работать. Дело в том, что в группе аксессуаров может быть несколько активаций,
                                //В этом случие, нет гарантии, что нам попадётся именно нужная активация. Поэтому обходим исходную коллекцию 
                                //и определяем, в какой группе присутствует текущий saleItem, и с какой активацией он вообще может работать.
                                foreach (var singleCouponGroup in couponProductGroups)
                                {                                    
                                    // Only groups that contain the query's plan item are searched,
                                    // and only until an item is found. Groups already taken by an
                                    // earlier result are skipped.
                                    if (singleCouponGroup.Value.Contains(saleItems[kvpResult.Key]) && saleItem == null && !groupsSatisfyingPlanLevelCoupons.Contains(singleCouponGroup.Key))
                                    {
                                        if (IsPlanCoupon(row) && Convert.ToBoolean(row["IsMain"]))
                                        {
                                            // The same three rules as above, now limited to the
                                            // plan's BundleID; a non-main plan coupon may also
                                            // land on an item with BundleID 0.
                                            saleItem = singleCouponGroup.Value.FirstOrDefault(s => productID == s.ProductID && s.IsPhoneActivatedforCoupons && s.BundleID == productBundl);
                                        }
                                        else if (IsPlanCoupon(row))
                                        {
                                            saleItem = singleCouponGroup.Value.FirstOrDefault(s => productID == s.ProductID && s.ProductType != "ACT" && (s.BundleID == productBundl || s.BundleID == 0));
                                        }
                                        else
                                            saleItem = singleCouponGroup.Value.FirstOrDefault(s => productID == s.ProductID && s.BundleID == productBundl);
                                        if (saleItem != null)
                                        {
                                            // Only keys above zero are recorded after the rows,
                                            // because the check after this loop uses > 0.
                                            groupWhereSrcIsFound = singleCouponGroup.Key;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // The product must hold the very SaleItem object resolved above, and productID
                    // 0 accepts any ID; when no product matches, the row adds nothing.
                    currentProduct = productToCoupon.FirstOrDefault(pr => (productID == pr.ID || productID == 0) && saleItem == pr.SaleItem);

                    // Rows for bundled plan coupons whose product was not found are dropped here.
                    if (Convert.ToBoolean(row["IsBundledPlanCoupon"]))
                    {
                        if (currentProduct == null)
                        {
                            continue;
                        }
                        //if IsMain == true and such coupon is already in list, but its IsMain is false, we set it to true for exist coupon
                        Coupon existingCoupon = currentProduct.Coupons.FirstOrDefault(c => c.CouponName == Convert.ToString(row["CouponName"]) && c.Product.UID == currentProduct.UID);
                        // The name match is limited to coupons of this product, so a coupon with
                        // the same name on another product is still added.
                        if (existingCoupon != null)
                        {
                            if (Convert.ToBoolean(row["IsMain"]) && !existingCoupon.IsMain)
                            {
                                existingCoupon.IsMain = Convert.ToBoolean(row["IsMain"]);
                                existingCoupon.IsDiscounted = Convert.ToBoolean(row["IsDiscounted"]);
                            }
                            //we don't want such match to be added again
                            currentProduct = null;
                        }
                    }

                    // A discounted bundled plan coupon is not attached when the resolved item is
                    // itself a plan priced at zero or less.
                    if (Convert.ToBoolean(row["IsBundledPlanCoupon"]) && Convert.ToBoolean(row["IsDiscounted"]) &&
                                saleItem.ProductType == "ACT" && saleItem.UnitPrice <= 0)
                    {
                        currentProduct = null;
                    }

                    if (currentProduct != null)
                    {
                        // UserIDs, BundledCouponQty and BundledCouponAffectedQty fall back to ""
                        // or 0 when null; every other column is converted directly, so it must be
                        // non-null. isSerial is parsed from its text, which must read True or
                        // False.
                        Coupon coupon = new Coupon()
                        {
                            ID = Convert.ToInt32(row["CouponID"]),
                            CouponName = Convert.ToString(row["CouponName"]),
                            SKU = Convert.ToString(row["SKU"]),
                            IsProductCoupon = Convert.ToBoolean(row["IsProductCoupon"]),
                            IsProductPlanCoupon = Convert.ToBoolean(row["IsProductPlanCoupon"]),
                            IsBundledCoupon = Convert.ToBoolean(row["IsBundledCoupon"]),
                            IsBundledPlanCoupon = Convert.ToBoolean(row["IsBundledPlanCoupon"]),
                            IsDiscountAmount = Convert.ToBoolean(row["IsDiscountAmount"]),
                            DiscountAmount = Convert.ToDecimal(row["DiscountAmount"]),
                            IsDiscountPercent = Convert.ToBoolean(row["IsDiscountPercent"]),
                            DiscountPercent = Convert.ToDecimal(row["DiscountPercent"]),
                            IsPriceMatch = Convert.ToBoolean(row["IsPriceMatch"]),
                            PriceMatchAmount = Convert.ToDecimal(row["PriceMatchAmount"]),
                            IsPriceAmount = Convert.ToBoolean(row["IsPriceAmount"]),
                            PriceAmount = Convert.ToDecimal(row["PriceAmount"]),
                            IsUserGroupsDriven = Convert.ToBoolean(row["IsUserGroupsDriven"]),
                            UserIDs = (!row.IsNull("UserIDs")) ? Convert.ToString(row["UserIDs"]) : "",
                            LimitType = Convert.ToInt32(row["Coup_LimitTypeID"]),
                            IsMaxDiscountLimit = Convert.ToBoolean(row["IsMaxDiscountLimit"]),
                            MaxDiscountLimit = Convert.ToDecimal(row["MaxDiscountLimit"]),
                            BundledCouponQty = (!row.IsNull("BundledCouponQty")) ? Convert.ToInt32(row["BundledCouponQty"]) : 0,
                            BundledCouponAffectedQty = (!row.IsNull("BundledCouponAffectedQty")) ? Convert.ToInt32(row["BundledCouponAffectedQty"]) : 0,
                            IsCanBeCombined = Convert.ToBoolean(row["IsCanBeCombined"]),
                            IsAutomaticallyApplied = Convert.ToBoolean(row["IsAutoApplied"]),
                            IsPriceProfileApplied = Convert.ToBoolean(row["IsPriceProfileApplied"]),
                            IsCouponPresentReguired = Convert.ToBoolean(row["IsCouponPresent"]),
                            IsMultipleApplyingAvailable = Convert.ToBoolean(row["IsMultipleApplyingAvailable"]),
                            IsMultipleApplyingAvailablePerProduct = Convert.ToBoolean(row["IsMultipleApplyingAvailablePerProduct"]),
                            IsPrintWithSalesRecept = Convert.ToBoolean(row["IsPrintWithSalesRecept"]),
                            MultipleLimit = Convert.ToInt32(row["MultipleLimit"]),
                            MultipleLimitPerProduct = Convert.ToInt32(row["MultipleLimitPerProduct"]),
                            IsTypeBundle = Convert.ToBoolean(row["IsTypeBundle"]),
                            IsMain = Convert.ToBoolean(row["IsMain"]),
                            IsDiscounted = Convert.ToBoolean(row["IsDiscounted"]),
                            Product = currentProduct,
                            Domain = domain,
                            UserLogin = "",
                            IsSerial = Convert.ToBoolean(row["isSerial"].ToString())
                        };
                        // The coupon points back to currentProduct through Product, which the
                        // same-name check above relies on for later rows.
                        currentProduct.AddCoupon(coupon);

                    }
                }
                // A group is recorded once per result, after all of its rows, so later rows of the
                // same result may still use it.
                if (groupWhereSrcIsFound > 0)
                    groupsSatisfyingPlanLevelCoupons.Add((int)groupWhereSrcIsFound);
            }
            // Runs only when the service replied, and makes one coupon service call per return
            // product that has a RealID.
            GetSerialCouponIdsForReturnProducts(productToCoupon);

            return productToCoupon;
        }

        /// <summary>
        /// A row counts as a plan coupon when either its bundled-plan or its product-plan flag is
        /// set; both columns must be non-null.
        /// </summary>
        private static bool IsPlanCoupon(DataRow row)
        {
            return Convert.ToBoolean(row["IsBundledPlanCoupon"]) || Convert.ToBoolean(row["IsProductPlanCoupon"]);
        }

        private static void GetSerialCouponIdsForReturnProducts(List<CouponProduct> prodList)
        {
            // One client is taken for the whole list and reused for each call.
            var svcClient = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ICouponService>();
            foreach (CouponProduct product in prodList)
            {
                // Only return products whose SaleItem has a RealID are looked up; RealID is
                // converted to an int sale receipt id, and the returned list replaces the item's
                // CouponSerialIds.
                if (product.IsReturnProduct && product.SaleItem.RealID != null)
                {
                    int srcSaleReceiptId = Convert.ToInt32(product.SaleItem.RealID);
                    product.SaleItem.CouponSerialIds = svcClient.ServiceOperation<List<int>>(o => o.GetCouponSerialIdBySaleReceiptId(Convert.ToInt32(product.SaleItem.RealID)));
                }
            }
        }

        /// <summary>
        /// Returns the first receipt item whose ProductID equals the productID entry stored under
        /// key, or null when no item matches.
        /// </summary>
        private static SaleItem GetProductByKey(SaleItemCollection items, Dictionary<Guid, IDictionary> source, Guid key)
        {
            int productID = (int)source[key]["productID"];           
            foreach (SaleItem item in items)
            {
                if (item.ProductID == productID)
                {
                    return item;
                }
            }
            return null;
        }

    }
    
    /// <summary>
    /// Сравнение сущностей по UID
    /// </summary>
    public class CouponComparer : IEqualityComparer<Coupon>
    {
        /// <summary>
        /// Two coupons are equal when their UIDs are equal; both arguments must be non-null.
        /// </summary>
        public bool Equals(Coupon x, Coupon y)
        {
            return x.UID == y.UID;
        }

        /// <summary>
        /// Hashes the UID alone, which agrees with Equals, so hash sets and Distinct keep one
        /// coupon per UID.
        /// </summary>
        public int GetHashCode(Coupon obj)
        {
            return obj.UID.GetHashCode();
        }
    }
}
