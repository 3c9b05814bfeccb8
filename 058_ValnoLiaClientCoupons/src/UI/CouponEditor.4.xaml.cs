/*
 * Loads a stored coupon row into the editor's controls and then tracks whether the user edits
 * them. restoreCoupon copies each CouponRow field into its control and turns stored IDs and ID
 * lists into combo indexes and selections. It shows or hides the plan and bundle sections
 * depending on DrivenBy and CouponType. It also writes back to CouponRow in two places: it clears
 * the discounted ID lists for non-bundle coupons and divides percentage discounts by 100. It
 * resets bHasChanges only after every control is filled and attaches the change handlers after
 * that, so only later edits set the flag. checkBundleQuantity checks the bundle quantity and
 * discount inputs.
 */
namespace ValnoLia.Client.Coupons.UI
{
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using ValnoLia.Wireless.Toolkit;
    using Coupons;

    //-------------------------------------------------------------------------
    /// <summary>
    /// Interaction logic for CouponEditor.xaml
    /// </summary>
    //-------------------------------------------------------------------------
    public partial class CouponEditor : System.Windows.Controls.UserControl
    //-------------------------------------------------------------------------
    {
        //---------------------------------------------------------------------
        #region Private methods
        //---------------------------------------------------------------------
        private void restoreCoupon()
        {
            // Plain text fields are copied straight from the row, with no null or empty handling
            // here.
            txtName.Text = CouponRow.CouponName;
            txtSKU.Text = CouponRow.SKU;
            txtDescription.Text = CouponRow.Description;

            // A date is parsed only when the column is not DBNull and the string is not empty.
            // DateTime.Parse uses the current culture and throws FormatException on text it cannot
            // read. When the value is absent, the picker keeps whatever date it already had.
            if (!CouponRow.IsEffectiveDateFromNull() && !string.IsNullOrEmpty(CouponRow.EffectiveDateFrom))
                dtpEffectiveDaysFrom.SelectedDate = DateTime.Parse(CouponRow.EffectiveDateFrom);
            if (!CouponRow.IsEffectiveDateToNull() && !string.IsNullOrEmpty(CouponRow.EffectiveDateTo))
                dtpEffectiveDaysTo.SelectedDate = DateTime.Parse(CouponRow.EffectiveDateTo);
            chkCanCombined.IsChecked = CouponRow.IsCanBeCombined;

            chkAutoApplied.IsChecked = CouponRow.IsAutomaticallyApplied;
            // The cast is safe because IsChecked was just assigned from a non-null bool on the
            // line above.
            ttPresentRequired.Visibility = (bool)chkAutoApplied.IsChecked ? Visibility.Visible : Visibility.Hidden;

            chkPriceApplied.IsChecked = CouponRow.IsPriceProfileApplied;

            chkPresentRequired.IsChecked = CouponRow.IsCouponPresentReguired;
            chkMultipleApplying.IsChecked = CouponRow.IsMultipleApplyingAvailable;
            // Calls the click handler directly, with no sender, after the related checkboxes are
            // set, so any state that handler derives from them matches the loaded row.
            chkAutoApplied_Click(null, new RoutedEventArgs());

            chkMultipleApplyingPerProd.IsChecked = CouponRow.IsMultipleApplyingAvailablePerProduct;
            // This handler runs only after the per-product checkbox is set, so it sees both
            // multiple-applying flags from the row.
            chkMultipleApplying_Click(null, new RoutedEventArgs());

            txtApplyingLimit.Text = CouponRow.MultipleLimit.ToString();
            txtApplyingLimitPerProd.Text = CouponRow.MultipleLimitPerProduct.ToString();

            // product criteria
            cmbProductCriteria.SelectedIndex = CouponRow.coup_ApplyingCriteriaID - 1;
            // An additional criteria ID of 0 maps to index 0, and any other ID maps to ID - 1. For
            // example, ID 3 gives index 2, and ID 1 also gives index 0.
            cmbProductCriteriaAdditional.SelectedIndex = CouponRow.coup_ApplyingCriteriaIDDiscounted == 0 ? 0 : CouponRow.coup_ApplyingCriteriaIDDiscounted - 1;

            // sales price
            chkSalesPriceFrom.IsChecked = !CouponRow.IsSalesPriceFromNull();
            // The checkbox shows whether the lower bound is stored at all. A null bound shows
            // unchecked with a value of 0.
            txtSalesPriceFrom.Value = !CouponRow.IsSalesPriceFromNull() ?
                CouponRow.SalesPriceFrom : 0;

            chkSalesPriceTo.IsChecked = !CouponRow.IsSalesPriceToNull();
            txtSalesPriceTo.Value = !CouponRow.IsSalesPriceToNull() ?
                CouponRow.SalesPriceTo : 0;

            // The discounted price bounds follow the same rule: unchecked and 0 when the column is
            // null.
            chkSalesPriceFromAdditional.IsChecked = !CouponRow.IsSalesPriceFromDiscountedNull();
            txtSalesPriceFromAdditional.Value = !CouponRow.IsSalesPriceFromDiscountedNull() ?
                CouponRow.SalesPriceFromDiscounted : 0;

            chkSalesPriceToAdditional.IsChecked = !CouponRow.IsSalesPriceToDiscountedNull();
            txtSalesPriceToAdditional.Value = !CouponRow.IsSalesPriceToDiscountedNull() ?
                CouponRow.SalesPriceToDiscounted : 0;

            // print coupon
            chkPrint.IsChecked = CouponRow.IsPrintWithSalesRecept;
            // Index 0 means the coupon prints with all transactions, and index 1 means it does
            // not.
            cmbPrintWith.SelectedIndex = CouponRow.IsPrintAllTransactions ? 0 : 1;
            if (!CouponRow.IsPrintingDateFromNull() && !string.IsNullOrEmpty(CouponRow.PrintingDateFrom))
                dtpPrintingDaysFrom.SelectedDate = DateTime.Parse(CouponRow.PrintingDateFrom);
            if (!CouponRow.IsPrintingDateToNull() && !string.IsNullOrEmpty(CouponRow.PrintingDateTo))
                dtpPrintingDaysTo.SelectedDate = DateTime.Parse(CouponRow.PrintingDateTo);

            txtShort.Text = CouponRow.ShortDescription;
            txtFull.Text = CouponRow.FullDescription;

            chkActive.IsChecked = CouponRow.IsActive;
            // When the stored list equals AllWord, every item is selected. Any other string is
            // handed to SelectedRecords as the list of IDs to select.
            if (AllWord.Equals(CouponRow.LocationIDs))
                cmbLocations.SelectAll();
            else
                cmbLocations.SelectedRecords = CouponRow.LocationIDs;

            // Carrier, contract, plan and MRC selections are restored only for plan-driven
            // coupons.
            if (CouponDrivenBy.PlanDriven == DrivenBy)
            {
                // A null carrier or -1 means no carrier is stored, so none of the
                // carrier-dependent lists are restored.
                if (!CouponRow.IsCarrierIDNull() && -1 != CouponRow.CarrierID)
                {
                    // SingleOrDefault returns null when no item has this ID and throws when more
                    // than one does. The dependent selections below are restored only after the
                    // carrier is found and selected.
                    var carrier = (((ObservableComboItemList)cmbCarriers.ItemsSource)).SingleOrDefault(ci => ci.ID == CouponRow.CarrierID);
                    if (carrier != null)
                    {
                        cmbCarriers.SelectedItem = carrier;

                        if (AllWord.Equals(CouponRow.ContractTermIDs))
                            cmbContractTerms.SelectAll();
                        else
                            cmbContractTerms.SelectedRecords = CouponRow.ContractTermIDs;

                        if (AllWord.Equals(CouponRow.ContractTypeIDs))
                            cmbContractTypes.SelectAll();
                        else
                            cmbContractTypes.SelectedRecords = CouponRow.ContractTypeIDs;

                        if (AllWord.Equals(CouponRow.ServicePlansIDs))
                            cmbPlans.SelectAll();
                        else
                            cmbPlans.SelectedRecords = CouponRow.ServicePlansIDs;

                        if (AllWord.Equals(CouponRow.ServicePlanOptionsIDs))
                            cmbPlanOptions.SelectAll();
                        else
                            cmbPlanOptions.SelectedRecords = CouponRow.ServicePlanOptionsIDs;

                        rbtnMRC.IsChecked = CouponRow.IsMRC;
                        // A bound counts as enabled only when it is above zero. A stored 0 leaves
                        // the checkbox unchecked, while the value box still shows 0.
                        chkMRCFrom.IsChecked = (decimal.Zero < CouponRow.MRCfrom);
                        txtMRCFrom.Value = CouponRow.MRCfrom;
                        chkMRCTo.IsChecked = (decimal.Zero < CouponRow.MRCto);
                        txtMRCTo.Value = CouponRow.MRCto;

                        // Total MRC uses the same rule: each bound's checkbox is ticked only when
                        // the bound is greater than zero.
                        rbtnMRCTotal.IsChecked = CouponRow.IsTotalMRC;
                        chkMRCTotalFrom.IsChecked = (decimal.Zero < CouponRow.TotalMRCfrom);
                        txtMRCTotalFrom.Value = CouponRow.TotalMRCfrom;
                        chkMRCTotalTo.IsChecked = (decimal.Zero < CouponRow.TotalMRCto);
                        txtMRCTotalTo.Value = CouponRow.TotalMRCto;
                    }
                }

                // This reads the radio button's current state. restoreCoupon sets that state
                // itself only further down, in the bundle branch. .Value throws if IsChecked is
                // null.
                if (rbtnWithDiscount.IsChecked.Value && !CouponRow.IsCarrierIDDiscountedNull() && -1 != CouponRow.CarrierIDDiscounted)
                {
                    // The discounted carrier lookup works like the main one: the discounted
                    // contract terms and types are restored only when the carrier is in the list.
                    var carrier = (((ObservableComboItemList)cmbCarriersDiscounted.ItemsSource)).SingleOrDefault(ci => ci.ID == CouponRow.CarrierIDDiscounted);
                    if (carrier != null)
                    {
                        cmbCarriersDiscounted.SelectedItem = carrier;

                        if (AllWord.Equals(CouponRow.ContractTermIDsDiscounted))
                            cmbContractTermsDiscounted.SelectAll();
                        else
                            cmbContractTermsDiscounted.SelectedRecords = CouponRow.ContractTermIDsDiscounted;

                        if (AllWord.Equals(CouponRow.ContractTypeIDsDiscounted))
                            cmbContractTypesDiscounted.SelectAll();
                        else
                            cmbContractTypesDiscounted.SelectedRecords = CouponRow.ContractTypeIDsDiscounted;
                    }
                }
            }

            // For every type except promotional bundles, the discounted ID lists are emptied on
            // the row itself, not only in the UI. Because of this, the discounted criteria
            // branches below find nothing to restore.
            if (ChoosedCouponType.PromotionalBundles != CouponType)
            {
                CouponRow.DepartmentIDsDiscounted = "";
                CouponRow.ManufacturerIDsDiscounted = "";
                CouponRow.CategoryIDsDiscounted = "";
                CouponRow.ProductIDsDiscounted = "";

                // SelectedRecords is set to empty only when the control has an items source bound.
                if (cmbDepCatManDataAdditional.ItemsSource != null)
                    cmbDepCatManDataAdditional.SelectedRecords = "";
                if (cmbProductDataAdditional.ItemsSource != null)
                    cmbProductDataAdditional.SelectedRecords = "";
                cmbProductCriteriaAdditional.SelectedIndex = 0;
            }
            // The first non-empty ID list overrides the criteria index set earlier from
            // coup_ApplyingCriteriaID. The order is department (2), manufacturer (4), category
            // (3), then product (1). If all four are empty, that earlier index stays.
            if (!string.IsNullOrEmpty(CouponRow.DepartmentIDs))
            {
                // Departments, manufacturers and categories share cmbDepCatManData. Only products
                // use cmbProductData.
                cmbProductCriteria.SelectedIndex = 2;
                if (AllWord.Equals(CouponRow.DepartmentIDs))
                    cmbDepCatManData.SelectAll();
                else
                    cmbDepCatManData.SelectedRecords = CouponRow.DepartmentIDs;
            }
            else if (!string.IsNullOrEmpty(CouponRow.ManufacturerIDs))
            {
                // Manufacturer IDs are checked only when no department IDs are stored, so a row
                // that has both shows departments.
                cmbProductCriteria.SelectedIndex = 4;
                if (AllWord.Equals(CouponRow.ManufacturerIDs))
                    cmbDepCatManData.SelectAll();
                else
                    cmbDepCatManData.SelectedRecords = CouponRow.ManufacturerIDs;
            }
            else if (!string.IsNullOrEmpty(CouponRow.CategoryIDs))
            {
                // Category IDs come third in precedence but map to index 3.
                cmbProductCriteria.SelectedIndex = 3;
                if (AllWord.Equals(CouponRow.CategoryIDs))
                    cmbDepCatManData.SelectAll();
                else
                    cmbDepCatManData.SelectedRecords = CouponRow.CategoryIDs;
            }
            else if (!string.IsNullOrEmpty(CouponRow.ProductIDs))
            {
                // Products are checked last and use their own list control, cmbProductData.
                cmbProductCriteria.SelectedIndex = 1;
                if (AllWord.Equals(CouponRow.ProductIDs))
                    cmbProductData.SelectAll();
                else
                    cmbProductData.SelectedRecords = CouponRow.ProductIDs;
            }

            // Discounted lists use the same precedence and index mapping, applied to the
            // additional criteria combo and its list controls.
            if (!string.IsNullOrEmpty(CouponRow.DepartmentIDsDiscounted))
            {
                cmbProductCriteriaAdditional.SelectedIndex = 2;
                if (AllWord.Equals(CouponRow.DepartmentIDsDiscounted))
                    cmbDepCatManDataAdditional.SelectAll();
                else
                    cmbDepCatManDataAdditional.SelectedRecords = CouponRow.DepartmentIDsDiscounted;
            }
            else if (!string.IsNullOrEmpty(CouponRow.ManufacturerIDsDiscounted))
            {
                // Additional criteria index 4 stands for manufacturers here, as it does for the
                // main criteria.
                cmbProductCriteriaAdditional.SelectedIndex = 4;
                if (AllWord.Equals(CouponRow.ManufacturerIDsDiscounted))
                    cmbDepCatManDataAdditional.SelectAll();
                else
                    cmbDepCatManDataAdditional.SelectedRecords = CouponRow.ManufacturerIDsDiscounted;
            }
            else if (!string.IsNullOrEmpty(CouponRow.CategoryIDsDiscounted))
            {
                // Additional criteria index 3 stands for categories.
                cmbProductCriteriaAdditional.SelectedIndex = 3;
                if (AllWord.Equals(CouponRow.CategoryIDsDiscounted))
                    cmbDepCatManDataAdditional.SelectAll();
                else
                    cmbDepCatManDataAdditional.SelectedRecords = CouponRow.CategoryIDsDiscounted;
            }
            else if (!string.IsNullOrEmpty(CouponRow.ProductIDsDiscounted))
            {
                // Additional criteria index 1 stands for products, which use
                // cmbProductDataAdditional.
                cmbProductCriteriaAdditional.SelectedIndex = 1;
                if (AllWord.Equals(CouponRow.ProductIDsDiscounted))
                    cmbProductDataAdditional.SelectAll();
                else
                    cmbProductDataAdditional.SelectedRecords = CouponRow.ProductIDsDiscounted;
            }

            // EffectiveDayIDs holds day numbers each followed by ";", with 1 as Monday through 7
            // as Sunday. For example, "1;3;5;" checks Monday, Wednesday and Friday.
            chkMonday.IsChecked = CouponRow.EffectiveDayIDs.Contains("1;");
            chkTuesday.IsChecked = CouponRow.EffectiveDayIDs.Contains("2;");
            chkWednesday.IsChecked = CouponRow.EffectiveDayIDs.Contains("3;");
            chkThursday.IsChecked = CouponRow.EffectiveDayIDs.Contains("4;");
            chkFriday.IsChecked = CouponRow.EffectiveDayIDs.Contains("5;");
            chkSaturday.IsChecked = CouponRow.EffectiveDayIDs.Contains("6;");
            chkSunday.IsChecked = CouponRow.EffectiveDayIDs.Contains("7;");

            // Unlike the date pickers, the time controls are cleared to null when no time is
            // stored, so no earlier value remains.
            if (!CouponRow.IsEffectiveTimeFromNull() && !string.IsNullOrEmpty(CouponRow.EffectiveTimeFrom))
                dtudEffectiveTimeFrom.Value = DateTime.Parse(CouponRow.EffectiveTimeFrom);
            else
                dtudEffectiveTimeFrom.Value = null;
            // The end time follows the same rule: it is parsed when present and cleared otherwise.
            if (!CouponRow.IsEffectiveTimeToNull() && !string.IsNullOrEmpty(CouponRow.EffectiveTimeTo))
                dtudEffectiveTimeTo.Value = DateTime.Parse(CouponRow.EffectiveTimeTo);
            else
                dtudEffectiveTimeTo.Value = null;

            // User groups use the same AllWord rule as the other multi-select lists.
            if (AllWord.Equals(CouponRow.UserIDs))
                cmbUserGroups.SelectAll();
            else
                cmbUserGroups.SelectedRecords = CouponRow.UserIDs;

            // For non-bundle coupons, coup_DiscountMethodID chooses the discount item: 1 amount, 2
            // percentage, 3 price match, 4 price amount.
            if (ChoosedCouponType.PromotionalBundles != CouponType)
            {
                if (1 == CouponRow.coup_DiscountMethodID)
                {
                    cbiDiscountAmount.IsSelected = true;
                }
                else if (2 == CouponRow.coup_DiscountMethodID)
                {
                    cbiDiscountPercentage.IsSelected = true;
                    // This divides the row's own DiscountValue, not a copy, so a stored 15 becomes
                    // 0.15 in both the row and the box.
                    CouponRow.DiscountValue /= 100;
                }
                else if (3 == CouponRow.coup_DiscountMethodID)
                {
                    cbiPriceMatch.IsSelected = true;
                }
                else if (4 == CouponRow.coup_DiscountMethodID)
                {
                    cbiPriceAmount.IsSelected = true;
                }
                // The value box is filled after any scaling, so it shows the divided percentage.
                txtDiscountValue.Value = CouponRow.DiscountValue;
            }
            else
            {
                // The Checked handlers are attached only at the end of this method. So setting
                // IsChecked here does not run them, and the label and visibility changes below
                // repeat their effect by hand.
                rbtnWithDiscount.IsChecked = CouponRow.IsTypeBundle;
                rbtnGetDiscount.IsChecked = !CouponRow.IsTypeBundle;

                if (rbtnWithDiscount.IsChecked.Value)
                {
                    lblMainProducts.Text = "Main bundle products:";
                    grdAdditionalProducts.Visibility = Visibility.Visible;
                    // The discounted activations grid appears only for plan-driven coupons, as it
                    // does in rbtnWithDiscount_Checked.
                    if (CouponDrivenBy.PlanDriven == DrivenBy)
                        grdActivationsDiscounted.Visibility = Visibility.Visible;
                }
                else
                {
                    lblMainProducts.Text = "Products:";
                    grdAdditionalProducts.Visibility = Visibility.Hidden;
                    grdActivationsDiscounted.Visibility = Visibility.Hidden;
                }
                // Bundle coupons fill the buy/get quantities and the first value format. Other
                // coupons fill the second set.
                if (CouponRow.IsTypeBundle)
                {
                    txtBuyItems1.Text = CouponRow.BundledCouponQty.ToString();
                    txtGetItems.Text = CouponRow.BundledCouponAffectedQty.ToString();
                    // The value-format index is the method ID minus 1. If that selects the percent
                    // item, the row's DiscountValue is divided by 100 on the row itself.
                    cmbValueFormat1.SelectedIndex = CouponRow.coup_DiscountMethodID - 1;
                    if (cbiPercent1.IsSelected)
                        CouponRow.DiscountValue /= 100;
                    txtDiscount1.Value = CouponRow.DiscountValue;
                }
                else
                {
                    txtBuyItems2.Text = CouponRow.BundledCouponQty.ToString();
                    // The single-quantity variant maps the method ID the same way, into
                    // cmbValueFormat2.
                    cmbValueFormat2.SelectedIndex = CouponRow.coup_DiscountMethodID - 1;
                    if (cbiPercent2.IsSelected)
                        CouponRow.DiscountValue /= 100;
                    txtDiscount2.Value = CouponRow.DiscountValue;
                }
            }

            // When the discount method combo is at index 0 and the limit type is above 1, the
            // index is type - 1; otherwise it equals the type. For example, method index 0 with
            // type 3 gives 2, while type 1 gives index 1.
            if (0 == cmbDiscounMethod.SelectedIndex && 1 < CouponRow.Coup_LimitTypeID)
                cmbLimit.SelectedIndex = CouponRow.Coup_LimitTypeID - 1;
            else
                cmbLimit.SelectedIndex = (CouponRow.Coup_LimitTypeID);
            txtLimit.Value = CouponRow.LimitValue;

            // Active can be changed only when there is no end date or the end date is today or
            // later. The lifted comparison is false when the date is null, but HasValue catches
            // that case first.
            chkActive.IsEnabled = !dtpEffectiveDaysTo.SelectedDate.HasValue || DateTime.Today <= dtpEffectiveDaysTo.SelectedDate;

            // The flag is reset after every control is filled, so changes made while loading do
            // not count as edits.
            bHasChanges = false;

            // Handlers are attached last, so none of the assignments above set bHasChanges.
            txtApplyingLimit.TextChanged += new TextChangedEventHandler(TextChanged);
            txtBuyItems1.TextChanged += new TextChangedEventHandler(TextChanged);
            txtBuyItems2.TextChanged += new TextChangedEventHandler(TextChanged);
            txtDescription.TextChanged += new TextChangedEventHandler(TextChanged);
            txtDiscount1.ValueChanged += new RoutedPropertyChangedEventHandler<object>(ValueChanged);
            txtDiscount2.ValueChanged += new RoutedPropertyChangedEventHandler<object>(ValueChanged);
            txtDiscountValue.ValueChanged += new RoutedPropertyChangedEventHandler<object>(ValueChanged);
            txtFull.TextChanged += new TextChangedEventHandler(TextChanged);
            txtGetItems.TextChanged += new TextChangedEventHandler(TextChanged);
            txtLimit.ValueChanged += new RoutedPropertyChangedEventHandler<object>(ValueChanged);
            txtMRCFrom.ValueChanged += new RoutedPropertyChangedEventHandler<object>(ValueChanged);
            txtMRCTo.ValueChanged += new RoutedPropertyChangedEventHandler<object>(ValueChanged);
            txtMRCTotalFrom.ValueChanged += new RoutedPropertyChangedEventHandler<object>(ValueChanged);
            txtMRCTotalTo.ValueChanged += new RoutedPropertyChangedEventHandler<object>(ValueChanged);
            txtName.TextChanged += new TextChangedEventHandler(TextChanged);
            txtSalesPriceFrom.ValueChanged += new RoutedPropertyChangedEventHandler<object>(ValueChanged);
            txtSalesPriceTo.ValueChanged += new RoutedPropertyChangedEventHandler<object>(ValueChanged);
            txtSalesPriceFromAdditional.ValueChanged += new RoutedPropertyChangedEventHandler<object>(ValueChanged);
            txtSalesPriceToAdditional.ValueChanged += new RoutedPropertyChangedEventHandler<object>(ValueChanged);
            txtShort.TextChanged += new TextChangedEventHandler(TextChanged);
            txtSKU.TextChanged += new TextChangedEventHandler(TextChanged);

            cmbCarriers.SelectionChanged += new SelectionChangedEventHandler(SelectionChanged);
            cmbCarriersDiscounted.SelectionChanged += new SelectionChangedEventHandler(SelectionChanged);
            // Multi-select lists raise a plain EventHandler, while standard combos raise
            // SelectionChangedEventHandler, so two SelectionChanged overloads exist.
            cmbContractTerms.SelectionChanged += new EventHandler(SelectionChanged);
            cmbContractTypes.SelectionChanged += new EventHandler(SelectionChanged);
            cmbContractTermsDiscounted.SelectionChanged += new EventHandler(SelectionChanged);
            cmbContractTypesDiscounted.SelectionChanged += new EventHandler(SelectionChanged);
            cmbDepCatManData.SelectionChanged += new EventHandler(SelectionChanged);
            cmbDiscounMethod.SelectionChanged += new SelectionChangedEventHandler(SelectionChanged);
            cmbLimit.SelectionChanged += new SelectionChangedEventHandler(SelectionChanged);
            cmbLocations.SelectionChanged += new EventHandler(SelectionChanged);
            cmbPlanOptions.SelectionChanged += new EventHandler(SelectionChanged);
            cmbPlans.SelectionChanged += new EventHandler(SelectionChanged);
            cmbPrintWith.SelectionChanged += new SelectionChangedEventHandler(SelectionChanged);
            cmbProductCriteria.SelectionChanged += new SelectionChangedEventHandler(SelectionChanged);
            cmbProductCriteriaAdditional.SelectionChanged += new SelectionChangedEventHandler(SelectionChanged);
            cmbProductData.SelectionChanged += new EventHandler(SelectionChanged);
            cmbUserGroups.SelectionChanged += new EventHandler(SelectionChanged);
            cmbValueFormat1.SelectionChanged += new SelectionChangedEventHandler(SelectionChanged);
            cmbValueFormat2.SelectionChanged += new SelectionChangedEventHandler(SelectionChanged);

            // These are attached after IsChecked was set above, so the loaded state did not
            // trigger them.
            rbtnWithDiscount.Checked += new RoutedEventHandler(rbtnWithDiscount_Checked);
            rbtnGetDiscount.Checked += new RoutedEventHandler(rbtnGetDiscount_Checked);
        }

        /// <summary>
        /// Switches to the single-products layout by hiding both discounted-product sections.
        /// </summary>
        private void rbtnGetDiscount_Checked(object sender, RoutedEventArgs e)
        {
            grdAdditionalProducts.Visibility = Visibility.Hidden;
            grdActivationsDiscounted.Visibility = Visibility.Hidden;
            lblMainProducts.Text = "Products:";
        }

        private void rbtnWithDiscount_Checked(object sender, RoutedEventArgs e)
        {
            // Every kind of coupon gets the bundle label.
            lblMainProducts.Text = "Main bundle products:";

            // The discounted activations grid is shown only for plan-driven coupons.
            grdAdditionalProducts.Visibility = Visibility.Visible;
            if (CouponDrivenBy.PlanDriven == DrivenBy)
                grdActivationsDiscounted.Visibility = Visibility.Visible;

            // If the additional criteria combo is at index 0, it is moved to index 1 (products in
            // restoreCoupon's mapping). Once the handlers are attached, this also sets bHasChanges
            // through SelectionChanged.
            if (cmbProductCriteriaAdditional.SelectedIndex == 0)
            {
                cmbProductCriteriaAdditional.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Every change handler only sets bHasChanges to true; none of them clears it.
        /// </summary>
        private void SelectionChanged(object sender, EventArgs e) { bHasChanges = true; }
        private void SelectionChanged(object sender, SelectionChangedEventArgs e) { bHasChanges = true; }
        private void TextChanged(object sender, TextChangedEventArgs e) { bHasChanges = true; }
        private void ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e) { bHasChanges = true; }

        /// <summary>
        /// Returns false when a required bundle input is missing or not positive. The with-discount
        /// mode needs buy and get counts above 0 and a txtDiscount1 value. The other mode needs
        /// txtBuyItems2 above 0 and a txtDiscount2 value. For example, buy "2", get "1" and a
        /// discount value give true.
        /// </summary>
        private bool checkBundleQuantity()
        {
            if (rbtnWithDiscount.IsChecked.Value)
            {
                // Convert.ToInt32 throws FormatException on non-numeric text such as "abc" and
                // OverflowException beyond the int range. Only empty text is checked before the
                // conversion.
                if (string.IsNullOrEmpty(txtBuyItems1.Text) || 0 >= Convert.ToInt32(txtBuyItems1.Text)
                    || string.IsNullOrEmpty(txtGetItems.Text) || 0 >= Convert.ToInt32(txtGetItems.Text))
                    return false;
            }
            // This is the complement of the check above, so exactly one of the two quantity checks
            // runs.
            if (!rbtnWithDiscount.IsChecked.Value)
            {
                if (string.IsNullOrEmpty(txtBuyItems2.Text) || 0 >= Convert.ToInt32(txtBuyItems2.Text))
                    return false;
            }

            // The discount box checked matches the mode: txtDiscount1 for the with-discount mode,
            // txtDiscount2 otherwise.
            if (rbtnWithDiscount.IsChecked.Value && (!txtDiscount1.Value.HasValue))
                return false;
            if (!rbtnWithDiscount.IsChecked.Value && (!txtDiscount2.Value.HasValue))
                return false;

            return true;
        }
        #endregion
    }
}
