/*
 * Builds a WPF editor for one coupon, hosted by a Windows Forms owner, in one of two modes: a
 * blank editor for a chosen coupon type and driver, or an editor filled from an existing coupon
 * row, optionally as a clone. Both constructors hand their setup to SafeInvoke on the control's
 * Dispatcher. Inside it they first set the type, the driver and the service client, because every
 * later visibility and enable rule branches on CouponType and DrivenBy. They then format the money
 * boxes and load user groups, the DCMP list and, for plan-driven coupons, carriers, before the
 * type-specific rules select or lock those lists. The editing constructor finally calls
 * restoreCoupon, and for a clone it drops CouponRow, so the editor holds no row, as for a new
 * coupon.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using ValnoLia.Client.Coupons.Properties;
using ValnoLia.Contract.BusinessGroups;
using ValnoLia.Contract.Coupons;
using ValnoLia.Contract.PhoneChooser;
using ValnoLia.Wireless.Toolkit;

namespace ValnoLia.Client.Coupons.UI
{
    /// <summary>
    /// Interaction logic for CouponEditor.xaml
    /// </summary>
    public partial class CouponEditor : System.Windows.Controls.UserControl
    {
        readonly string AllWord = "ALL";
        /// <summary>
        /// The Windows Forms form that hosts this control, stored by either constructor.
        /// </summary>
        Form formOwner;

        /// <summary>
        /// Client for the coupon service, obtained from the current session manager in each
        /// constructor.
        /// </summary>
        DaldeNo.Api.WirelessSvcClient<ICouponService>
           service;

        private Boolean bHasChanges = true;

        /// <summary>
        /// Initialize new instance of CouponEditor for new coupon
        /// </summary>
        /// <param name="owner">Owner form</param>
        /// <param name="couponType">Type of coupon</param>
        /// <param name="drivenBy">What drives the coupon</param>
        internal CouponEditor(Form owner, ChoosedCouponType
        couponType, CouponDrivenBy drivenBy)
        {
            // InitializeComponent must run first so that every named control used inside the
            // delegate exists.
            InitializeComponent();
            MelreVex.Wireless.Client.ValnoLiaExtensions.SafeInvoke(this.Dispatcher, new Action(() =>
            {
                // A null CouponRow means the editor holds no existing coupon; the clone path of
                // the other constructor ends in the same state.
                CouponRow = null;
                formOwner = owner;
                CouponType = couponType;
                DrivenBy = drivenBy;
                service = MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ICouponService>();
                cmbLocations.LocationDefaultText = Properties.Resources.CEF_cbiNotSet;
                // Removes the maximum-discount entry so it cannot be chosen as a limit.
                cmbLimit.Items.Remove(cbiMaximumDiscount);
                // The printing tab shows only for plain coupons; every other type hides it.
                tiPrinting.Visibility = (ChoosedCouponType.Coupon == CouponType) ? Visibility.Visible : Visibility.Hidden;
                SimpleCoupon.Visibility = (ChoosedCouponType.PromotionalBundles != CouponType) ? Visibility.Visible : Visibility.Hidden;
                BundleCoupon1.Visibility =
                BundleCoupon2.Visibility = (ChoosedCouponType.PromotionalBundles == CouponType)
                                               ? Visibility.Visible
                                               : Visibility.Hidden;
                // Hidden still reserves layout space in WPF, so the row heights are also forced to
                // zero pixels; a promotional bundle collapses the limit row and keeps the bundle
                // row, and any other type does the reverse.
                BundleCouponRow.Height = (ChoosedCouponType.PromotionalBundles == CouponType)
                                             ? GridLength.Auto
                                             : new GridLength(0.0, GridUnitType.Pixel);
                LimitRow.Height = (ChoosedCouponType.PromotionalBundles != CouponType)
                                      ? GridLength.Auto
                                      : new GridLength(0.0, GridUnitType.Pixel);
                // Discount-method changes are handled only for non-bundle types; for promotional
                // bundles the handler is never attached.
                if (ChoosedCouponType.PromotionalBundles != CouponType)
                    cmbDiscounMethod.SelectionChanged += cmbDiscounMethod_SelectionChanged;
                rbtnWithDiscount.Checked += rbtnWithDiscount_Checked;
                rbtnGetDiscount.Checked += rbtnGetDiscount_Checked;
                txtName.Focus();

                // "C2" is the .NET currency format with two decimals, so a value of 12.5 is shown
                // as 12.50 with the current culture's currency symbol.
                txtDiscountValue.FormatString =
                    txtLimit.FormatString =
                    txtSalesPriceFrom.FormatString =
                    txtSalesPriceTo.FormatString =
                    txtSalesPriceFromAdditional.FormatString =
                    txtSalesPriceToAdditional.FormatString =
                    txtMRCFrom.FormatString =
                    txtMRCTo.FormatString =
                    txtMRCTotalFrom.FormatString =
                    txtMRCTotalTo.FormatString = "C2";

                // The user-group list must be filled before the type rules below, because
                // SelectAll further down can only select items that are already loaded.
                loadUserGroups();

                loadDCMPList();

                // Plan-driven coupons limit product data to cell phones, add a customer-equipment
                // choice to both product criteria lists, show activations and load carriers.
                if (CouponDrivenBy.PlanDriven == DrivenBy)
                {
                    cmbProductData.OnlyCellPhone = true;
                    cmbProductCriteria.Items.Add(new ComboBoxItem { Content = Properties.Resources.cbiCustomerEquipment });
                    cmbProductCriteriaAdditional.Items.Add(new ComboBoxItem { Content = Properties.Resources.cbiCustomerEquipment });
                    grdActivations.Visibility = Visibility.Visible;
                    loadCarriers();
                    // Price-applied is unchecked and disabled here for plan-driven coupons; the
                    // promotional-bundle branch just below and the bundle block further down
                    // enable it again, so of the cases handled here only non-bundle plan-driven
                    // coupons keep it locked.
                    chkPriceApplied.IsChecked = chkPriceApplied.IsEnabled = false;
                    // Promotional bundles hide the plan and plan-option panels and disable
                    // repeated applying per product and its limit.
                    if (ChoosedCouponType.PromotionalBundles == CouponType)
                    {
                        lblPlans.Visibility = Visibility.Hidden;
                        pnlPlans.Visibility = Visibility.Hidden;
                        pnlPlansMRC.Visibility = Visibility.Hidden;
                        lblPlanOptions.Visibility = Visibility.Hidden;
                        pnlPlanOptions.Visibility = Visibility.Hidden;
                        pnlPlanOptionsMRC.Visibility = Visibility.Hidden;
                        chkPriceApplied.IsChecked = false;
                        chkPriceApplied.IsEnabled = true;
                        chkMultipleApplyingPerProd.IsEnabled = false;
                        txtApplyingLimitPerProd.IsEnabled = false;
                        // Value reads the nullable IsChecked; when the with-discount option is on,
                        // the additional products and discounted activations are shown.
                        if (rbtnWithDiscount.IsChecked.Value)
                        {
                            grdAdditionalProducts.Visibility = Visibility.Visible;
                            grdActivationsDiscounted.Visibility = Visibility.Visible;
                        }
                    }
                    else
                    {
                        lblPlans.Visibility = Visibility.Visible;
                        pnlPlans.Visibility = Visibility.Visible;
                        pnlPlansMRC.Visibility = Visibility.Visible;
                        lblPlanOptions.Visibility = Visibility.Visible;
                        pnlPlanOptions.Visibility = Visibility.Visible;
                        pnlPlanOptionsMRC.Visibility = Visibility.Visible;
                    }
                }
                // Promotional bundles apply to every user group: all groups are selected and the
                // list is locked. They also start combinable and auto-applied, with
                // present-required turned off and its panel hidden.
                if (ChoosedCouponType.PromotionalBundles == CouponType)
                {
                    cmbUserGroups.SelectAll();
                    cmbUserGroups.IsEnabled = false;

                    chkCanCombined.IsChecked = true;
                    chkCanCombined.IsEnabled = true;

                    pnlPresentRequired.Visibility = Visibility.Hidden;
                    chkPresentRequired.IsChecked = chkPresentRequired.IsEnabled = false;

                    chkAutoApplied.IsChecked = true;
                    // chkAutoApplied was checked two lines above, so this always makes the
                    // present-required tooltip visible here.
                    ttPresentRequired.Visibility = chkAutoApplied.IsChecked.Value ? Visibility.Visible : Visibility.Hidden;

                    chkPriceApplied.IsChecked = false;
                    chkPriceApplied.IsEnabled = true;

                    chkMultipleApplyingPerProd.IsEnabled = false;
                    txtApplyingLimitPerProd.IsEnabled = false;

                    // With the with-discount option on, the first list is labelled as main bundle
                    // products and the additional-products grid is shown; otherwise there is a
                    // single Products list.
                    if (rbtnWithDiscount.IsChecked.Value)
                    {
                        lblMainProducts.Text = "Main bundle products:";
                        grdAdditionalProducts.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        lblMainProducts.Text = "Products:";
                        grdAdditionalProducts.Visibility = Visibility.Hidden;
                    }
                }
                else if (ChoosedCouponType.Coupon == CouponType)
                {
                    chkPresentRequired.IsEnabled = true;
                    // Plain coupons make present-required available, drop the price-match discount
                    // method and hide the unavailable label.
                    cmbDiscounMethod.Items.Remove(cbiPriceMatch);
                    lblUnavailable.Visibility = Visibility.Hidden;
                }
                else if (ChoosedCouponType.FixedPriceBundle == CouponType)
                {
                    // Fixed-price bundles preselect all user groups but leave the list editable,
                    // and they hide the present-required panel.
                    cmbUserGroups.SelectAll();
                    pnlPresentRequired.Visibility = Visibility.Hidden;
                }
            }), true);
        }

        /// <summary>
        /// Opens an existing coupon row for editing; with forClone true, the row's values are
        /// loaded, but the editor ends up detached from the row with its SKU cleared.
        /// </summary>
        internal CouponEditor(Form owner, CouponDataSet.CouponRow couponRow, bool forClone = false)
        {
            InitializeComponent();
            MelreVex.Wireless.Client.ValnoLiaExtensions.SafeInvoke(this.Dispatcher, new Action(() =>
            {
                txtName.Focus();
                formOwner = owner;
                CouponRow = couponRow;
                // TypeDiscountID is stored one higher than the ChoosedCouponType value, so an ID
                // of 1 maps to enum value 0 and an ID of 3 maps to value 2.
                CouponType = (ChoosedCouponType)(CouponRow.TypeDiscountID - 1);
                // Rows not flagged as product driven are treated as plan driven.
                DrivenBy = (CouponRow.IsProductDriven) ? CouponDrivenBy.ProductDriven : CouponDrivenBy.PlanDriven;
                service = MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ICouponService>();
                cmbLocations.LocationDefaultText = Properties.Resources.CEF_cbiNotSet;
                cmbLimit.Items.Remove(cbiMaximumDiscount);
                tiPrinting.Visibility = (ChoosedCouponType.Coupon == CouponType) ? Visibility.Visible : Visibility.Hidden;

                if (CouponDrivenBy.PlanDriven == DrivenBy)
                {
                    cmbProductData.OnlyCellPhone = true;
                    cmbProductCriteria.Items.Add(new ComboBoxItem { Content = Properties.Resources.cbiCustomerEquipment });
                    cmbProductCriteriaAdditional.Items.Add(new ComboBoxItem { Content = Properties.Resources.cbiCustomerEquipment });
                    grdActivations.Visibility = Visibility.Visible;
                    // Same order as in the new-coupon constructor: price-applied is locked here
                    // and re-enabled for promotional bundles just below. The plan-driven block
                    // further down locks it again and the bundle block after that re-enables it,
                    // so the final state matches the new-coupon case.
                    chkPriceApplied.IsChecked = chkPriceApplied.IsEnabled = false;

                    if (ChoosedCouponType.PromotionalBundles == CouponType)
                    {
                        lblPlans.Visibility = Visibility.Hidden;
                        pnlPlans.Visibility = Visibility.Hidden;
                        pnlPlansMRC.Visibility = Visibility.Hidden;
                        lblPlanOptions.Visibility = Visibility.Hidden;
                        pnlPlanOptions.Visibility = Visibility.Hidden;
                        pnlPlanOptionsMRC.Visibility = Visibility.Hidden;
                        chkPriceApplied.IsChecked = false;
                        chkPriceApplied.IsEnabled = true;

                        if (rbtnWithDiscount.IsChecked.Value)
                        {
                            grdAdditionalProducts.Visibility = Visibility.Visible;
                            grdActivationsDiscounted.Visibility = Visibility.Visible;
                        }
                    }
                    else
                    {
                        lblPlans.Visibility = Visibility.Visible;
                        pnlPlans.Visibility = Visibility.Visible;
                        pnlPlansMRC.Visibility = Visibility.Visible;
                        lblPlanOptions.Visibility = Visibility.Visible;
                        pnlPlanOptions.Visibility = Visibility.Visible;
                        pnlPlanOptionsMRC.Visibility = Visibility.Visible;
                    }
                }

                SimpleCoupon.Visibility = (ChoosedCouponType.PromotionalBundles != CouponType) ? Visibility.Visible : Visibility.Hidden;
                BundleCoupon1.Visibility =
                BundleCoupon2.Visibility = (ChoosedCouponType.PromotionalBundles == CouponType)
                                               ? Visibility.Visible
                                               : Visibility.Hidden;
                BundleCouponRow.Height = (ChoosedCouponType.PromotionalBundles == CouponType)
                                             ? GridLength.Auto
                                             : new GridLength(0.0, GridUnitType.Pixel);
                LimitRow.Height = (ChoosedCouponType.PromotionalBundles != CouponType)
                                      ? GridLength.Auto
                                      : new GridLength(0.0, GridUnitType.Pixel);
                if (ChoosedCouponType.PromotionalBundles != CouponType)
                    cmbDiscounMethod.SelectionChanged += cmbDiscounMethod_SelectionChanged;

                txtDiscountValue.FormatString =
                    txtLimit.FormatString =
                    txtSalesPriceFrom.FormatString =
                    txtSalesPriceTo.FormatString =
                    txtSalesPriceFromAdditional.FormatString =
                    txtSalesPriceToAdditional.FormatString =
                    txtMRCFrom.FormatString =
                    txtMRCTo.FormatString =
                    txtMRCTotalFrom.FormatString =
                    txtMRCTotalTo.FormatString = "C2";

                // Both EOL flags are copied from the row before the lists are loaded.
                chkIsEOL.IsChecked = CouponRow.IsEOL;
                chkIsEOLDiscounted.IsChecked = CouponRow.IsEOLDiscounted;

                loadUserGroups();

                loadDCMPList();

                // Carriers are loaded in this second plan-driven block, after the user groups and
                // the DCMP list, not in the first one.
                if (CouponDrivenBy.PlanDriven == DrivenBy)
                {
                    loadCarriers();
                    chkPriceApplied.IsChecked = chkPriceApplied.IsEnabled = false;
                }

                // These are the same bundle rules as for a new coupon, except that auto-applied is
                // not forced on, so the present-required tooltip follows whatever chkAutoApplied
                // currently holds.
                if (ChoosedCouponType.PromotionalBundles == CouponType)
                {
                    cmbUserGroups.SelectAll();
                    cmbUserGroups.IsEnabled = false;

                    chkCanCombined.IsChecked = true;
                    chkCanCombined.IsEnabled = true;

                    chkPresentRequired.IsChecked = chkPresentRequired.IsEnabled = false;

                    chkPriceApplied.IsChecked = false;
                    chkPriceApplied.IsEnabled = true;

                    pnlPresentRequired.Visibility = Visibility.Hidden;
                    ttPresentRequired.Visibility = chkAutoApplied.IsChecked.Value ? Visibility.Visible : Visibility.Hidden;
                }
                else if (ChoosedCouponType.Coupon == CouponType)
                {
                    chkPresentRequired.IsEnabled = true;
                    cmbDiscounMethod.Items.Remove(cbiPriceMatch);
                    lblUnavailable.Visibility = Visibility.Hidden;
                }
                else if (ChoosedCouponType.FixedPriceBundle == CouponType)
                {
                    pnlPresentRequired.Visibility = Visibility.Hidden;
                }

                // Restoring comes last, after the lists and the type rules; a failure is written
                // to the client log and the editor still opens in the state reached before the
                // exception.
                try
                {
                    restoreCoupon();
                }
                catch (Exception ex)
                {
                    WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
                }

                // A clone clears the SKU both in the text box and on the passed row itself, then
                // drops CouponRow so the editor no longer refers to the source coupon.
                if (forClone)
                {
                    txtSKU.Text = CouponRow.SKU = String.Empty;
                    CouponRow = null;
                }
            }), true);
        }

        #region -- Events --

        public event EventHandler CouponNameChanged;

        #endregion

        #region -- Properties --

        /// <summary>
        /// Read live from the name text box, so it always reflects the current edit.
        /// </summary>
        public string CouponName
        {
            get
            {
                return txtName.Text;
            }
        }

        /// <summary>
        /// Null for a new coupon and after cloning; otherwise the row passed to the editing
        /// constructor.
        /// </summary>
        public CouponDataSet.CouponRow CouponRow { get; set; }

        /// <summary>
        /// Separate from txtSKU and CouponRow.SKU; neither constructor assigns it.
        /// </summary>
        public string SKU { get; set; }

        #endregion
    }
}
