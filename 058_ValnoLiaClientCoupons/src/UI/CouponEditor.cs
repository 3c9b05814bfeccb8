/*
 * Validates the coupon editor's inputs and saves them as one coupon record when the user presses
 * OK. For an existing coupon (CouponRow not null) it first checks the user's edit permission. It
 * then runs a fixed sequence of checks; the first failure shows an error, usually selects the tab
 * holding the bad field and focuses that field, then stops. If all checks pass, it copies the
 * controls into a new CouponDataSet row and sends it through service as an Insert when CouponRow
 * is null, or as a Modify otherwise. On a zero result code it clears bHasChanges and closes
 * formOwner with DialogResult.OK. On any other outcome it returns and leaves the editor open.
 */
namespace ValnoLia.Client.Coupons.UI {
	using System;
	using System.Linq;
	using System.Text;
	using System.Threading;
	using System.Windows.Controls;
	using System.Windows;
	using System.Windows.Shapes;
	using System.Windows.Threading;
	using System.Data.SqlClient;
    using System.Data;
    using System.ComponentModel;
	using System.Windows.Forms;


    using ValnoLia.Client.Coupons.Properties;
    using ValnoLia.Contract.BusinessGroups;
    using ValnoLia.Contract.Coupons;
    using ValnoLia.Contract.PhoneChooser;
    using ValnoLia.Wireless.Toolkit;

    using MelreVex.Wireless;
    using MelreVex.Wireless.Client;
    using MelreVex.Wireless.Exceptions;

    using wscommon;

    using MessageBox = System.Windows.Forms.MessageBox;
    using UserControl = System.Windows.Controls.UserControl;

	/// <summary>
	/// Interaction logic for CouponEditor.xaml
	/// </summary>
	public partial class CouponEditor : UserControl {
		#region Event

		#region - btnOK_Click -

		/// <summary>
		/// Handles OK in three stages: permission and validation checks, building the row, then the
		/// service call. Any early return keeps the dialog open with the user's edits intact.
		/// </summary>
		private void btnOK_Click(object sender, RoutedEventArgs e) {
			// Permission is checked only when editing an existing coupon, so a new coupon skips
			// this step. Deny and ReadOnly both stop the save, each with its own message; any
			// other result continues.
			if (null != CouponRow) {
				Accessible isAccessibleToEdit = WirelessClient.ApplicationClient.ItemPermission("M008F001F003");
				if (isAccessibleToEdit == Accessible.Deny) {
					MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, ResManager.GetString(ResourceMessage.ItemNoSave), ResManager.DefaultMessageCaption);
					return;
				} else if (isAccessibleToEdit == Accessible.ReadOnly) {
					MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, ResManager.GetString(ResourceMessage.ItemNoEdit), ResManager.DefaultMessageCaption);
					return;
				}
			}

			// Builds the effective weekdays as a semicolon-terminated list, Monday as 1 through
			// Sunday as 7. For example, Monday, Wednesday and Sunday checked give "1;3;7;". The
			// result is checked for emptiness below and stored in EffectiveDayIDs.
			string days = string.Empty;
			if (chkMonday.IsChecked == true)
				days = "1;";

			if (chkTuesday.IsChecked == true)
				days += "2;";

			if (chkWednesday.IsChecked == true)
				days += "3;";

			if (chkThursday.IsChecked == true)
				days += "4;";

			if (chkFriday.IsChecked == true)
				days += "5;";

			if (chkSaturday.IsChecked == true)
				days += "6;";

			if (chkSunday.IsChecked == true)
				days += "7;";

			// Name, description and SKU are required after trimming, so a value made only of
			// spaces counts as empty.
			if (string.IsNullOrEmpty(txtName.Text.Trim())) {
				MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, Properties.Resources.CEF_NameEmpty, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				tiGeneral.IsSelected = true;
				// The focus call is queued at ApplicationIdle, so it runs only after the
				// dispatcher has processed the tab switch made on the line above.
				Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new ThreadStart(() => { txtName.Focus(); }));
				return;
			}

			if (string.IsNullOrEmpty(txtDescription.Text.Trim())) {
				MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, Properties.Resources.CEF_DescriptionEmpty, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				tiGeneral.IsSelected = true;
				Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new ThreadStart(() => { txtDescription.Focus(); }));
				return;
			}

			if (string.IsNullOrEmpty(txtSKU.Text.Trim())) {
				MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, Properties.Resources.CEF_SKUEmpty, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				tiGeneral.IsSelected = true;
				Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new ThreadStart(() => { txtSKU.Focus(); }));
				return;
			}

			// The date range is compared only when both dates are set, so an open-ended range with
			// one side empty is accepted.
			if (dtpEffectiveDaysFrom.SelectedDate != null && dtpEffectiveDaysTo.SelectedDate != null
				&& dtpEffectiveDaysFrom.SelectedDate > dtpEffectiveDaysTo.SelectedDate) {
				MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, ResManager.GetString(ResourceMessage.InvalidDate), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				tiGeneral.IsSelected = true;
				Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new ThreadStart(() => { dtpEffectiveDaysFrom.Focus(); }));
				return;
			}

			// At least one weekday must be checked, otherwise days is still the empty string it
			// started as.
			if (string.IsNullOrEmpty(days)) {
				MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, Properties.Resources.CEF_DaysOfWeekEmpty, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// The per-transaction applying limit must be filled in before it is parsed on the next
			// check.
			if (string.IsNullOrEmpty(txtApplyingLimit.Text)) {
				MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, Properties.Resources.CEF_ApplyingLimitRequired, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				Dispatcher.SafeInvoke(() => {
					tiAdvanced.IsSelected = true;
					txtApplyingLimit.Focus();
				}, true);
				return;
			}
			else if (1 >= int.Parse(txtApplyingLimit.Text) && chkMultipleApplying.IsChecked == true) {
				MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, Properties.Resources.CEF_ApplyingLimitGreater, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				Dispatcher.SafeInvoke(() => {
					tiAdvanced.IsSelected = true;
					txtApplyingLimit.Focus();
				}, true);
				return;
			}

			// The per-product limit follows the same two rules as the per-transaction limit: it
			// must be filled in, and it must be above 1 when per-product multiple applying is
			// checked.
			if (string.IsNullOrEmpty(txtApplyingLimitPerProd.Text)) {
				MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, Properties.Resources.CEF_ApplyingLimitTransGreaterProd, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				Dispatcher.SafeInvoke(() => {
					tiAdvanced.IsSelected = true;
					txtApplyingLimitPerProd.Focus();
				}, true);
				return;
			}
			else if (1 >= int.Parse(txtApplyingLimitPerProd.Text) && chkMultipleApplyingPerProd.IsChecked == true) {
				MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, Properties.Resources.CEF_ApplyingLimitGreater, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				Dispatcher.SafeInvoke(() => {
					tiAdvanced.IsSelected = true;
					txtApplyingLimitPerProd.Focus();
				}, true);
				return;
			}

			// When both multiple-applying boxes are checked, the per-product limit may not exceed
			// the per-transaction limit. For example, 5 per product with 3 per transaction is
			// rejected, while 3 and 3 passes.
			if (int.Parse(txtApplyingLimitPerProd.Text) > int.Parse(txtApplyingLimit.Text)
				&& chkMultipleApplyingPerProd.IsChecked == true && chkMultipleApplying.IsChecked == true) {
				MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, Properties.Resources.CEF_ApplyingLimitTransGreaterProd, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				Dispatcher.SafeInvoke(() => {
					tiAdvanced.IsSelected = true;
					txtApplyingLimitPerProd.Focus();
				}, true);
				return;
			}

			// Only the time-of-day parts are compared, so the date parts of the two pickers are
			// ignored. A window such as 22:00 to 02:00 is rejected because 22:00 is later than
			// 02:00.
			if (null != dtudEffectiveTimeFrom.Value && null != dtudEffectiveTimeTo.Value
				&& dtudEffectiveTimeFrom.Value.Value.TimeOfDay > dtudEffectiveTimeTo.Value.Value.TimeOfDay) {
				MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, Properties.Resources.CEF_EffectiveTimeCheckError, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				Dispatcher.SafeInvoke(() => {
					tiGeneral.IsSelected = true;
					dtudEffectiveTimeFrom.Focus();
				}, true);
				return;
			}

			// At least one location is required unless "all" is selected in the locations box.
			if (!cmbLocations.IsAllSelected && string.IsNullOrEmpty(cmbLocations.SelectedRecords)) {
				MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, Properties.Resources.CEF_LocationsRequired, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				Dispatcher.SafeInvoke(() => { cmbLocations.Focus(); }, true);
				return;
			}

			// For a promotional bundle, the nested checks run only when checkBundleQuantity()
			// returns false. Whatever they find, the handler returns at the end of this block, so
			// a bundle coupon reaches the save stage only when checkBundleQuantity() returns true.
			// The nested checks only decide which message to show and which field gets focus.
			if (ChoosedCouponType.PromotionalBundles == this.CouponType && !checkBundleQuantity()) {
				//Verify data about buy and get items
				if (rbtnWithDiscount.IsChecked == true && string.IsNullOrEmpty(txtBuyItems1.Text)) {
					MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, Properties.Resources.CEF_DiscountTypeRequired, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
					Dispatcher.SafeInvoke(() => { tiGeneral.IsSelected = true; }, true);
					Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new ThreadStart(() => { txtBuyItems1.Focus(); }));
					return;
				}
				if (rbtnWithDiscount.IsChecked == true && string.IsNullOrEmpty(txtGetItems.Text)) {
					MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, Properties.Resources.CEF_DiscountTypeRequired, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
					Dispatcher.SafeInvoke(() => { tiGeneral.IsSelected = true; }, true);
					Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new ThreadStart(() => { txtGetItems.Focus(); }));
					return;
				}
				// With the discount option, both the buy and get quantities must be positive. For
				// example, buy 2 get 0 is rejected. Convert.ToInt32 parses the text here.
				if (rbtnWithDiscount.IsChecked == true) {
					if (Convert.ToInt32(txtBuyItems1.Text) <= 0 || Convert.ToInt32(txtGetItems.Text) <= 0) {
						MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, Properties.Resources.CEF_ValueMoreThenZero, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
						Dispatcher.SafeInvoke(() => { tiGeneral.IsSelected = true; }, true);
						Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new ThreadStart(() => { txtBuyItems1.Focus(); }));
						return;
					}
				}
				// Without the discount option, only the second buy quantity and the second
				// discount value are checked.
				if (rbtnWithDiscount.IsChecked == false && string.IsNullOrEmpty(txtBuyItems2.Text)) {
					MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, Properties.Resources.CEF_DiscountTypeRequired, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
					Dispatcher.SafeInvoke(() => { tiGeneral.IsSelected = true; }, true);
					Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new ThreadStart(() => { txtBuyItems2.Focus(); }));
					return;
				}
				if (rbtnWithDiscount.IsChecked == false && Convert.ToInt32(txtBuyItems2.Text) <= 0) {
					MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, Properties.Resources.CEF_ValueMoreThenZero, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
					Dispatcher.SafeInvoke(() => { tiGeneral.IsSelected = true; }, true);
					Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new ThreadStart(() => { txtBuyItems2.Focus(); }));
					return;
				}
				if (rbtnWithDiscount.IsChecked == true) {
					if (!txtDiscount1.Value.HasValue) {
						MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, Properties.Resources.CEF_DiscountTypeRequired, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
						Dispatcher.SafeInvoke(() => { tiGeneral.IsSelected = true; }, true);
						Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new ThreadStart(() => { txtDiscount1.Focus(); }));
						return;
					}
				}
				// Unlike the other branches, this one shows its message without returning itself;
				// the return after the block ends the save either way.
				if (rbtnWithDiscount.IsChecked == false) {
					if (!txtDiscount2.Value.HasValue) {
						MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, Properties.Resources.CEF_DiscountTypeRequired, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
						Dispatcher.SafeInvoke(() => { tiGeneral.IsSelected = true; }, true);
						Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new ThreadStart(() => { txtDiscount2.Focus(); }));
					}
				}
				return;
			}


			// Plan-driven coupons need a carrier. A discounted carrier is required as well when
			// the additional criteria box is at index 5.
			if (CouponDrivenBy.PlanDriven == DrivenBy && cmbCarriers.SelectedItem == null) {
				MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, Properties.Resources.CEF_CarrierEmpty, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				tiCriteria.IsSelected = true;
				Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new ThreadStart(() => { cmbCarriers.Focus(); }));
				return;
			}

			if (CouponDrivenBy.PlanDriven == DrivenBy && cmbProductCriteriaAdditional.SelectedIndex == 5 && cmbCarriersDiscounted.SelectedItem == null) {
				MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, Properties.Resources.CEF_CarrierEmpty, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				tiCriteria.IsSelected = true;
				Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new ThreadStart(() => { cmbCarriersDiscounted.Focus(); }));
				return;
			}

			#region Check Product/Category/Manufacturer/Department
			// Criteria index 1 uses the product list. Indices 2 to 4, except 5, use the shared
			// department/category/manufacturer list. Each needs a selection unless "all" is
			// selected. The additional criteria box repeats the same rules on its own lists.
			if (cmbProductCriteria.SelectedIndex == 1
				&& !cmbProductData.IsAllSelected && string.IsNullOrEmpty(cmbProductData.SelectedRecords)) {
				BreakSaving(cmbProductData, Properties.Resources.SelectProduct);
				return;
			}

			if (cmbProductCriteriaAdditional.SelectedIndex == 1
				&& !cmbProductDataAdditional.IsAllSelected && string.IsNullOrEmpty(cmbProductDataAdditional.SelectedRecords)) {
				BreakSaving(cmbProductDataAdditional, Properties.Resources.SelectProduct);
				return;
			}

			if (cmbProductCriteria.SelectedIndex != 5 && cmbProductCriteria.SelectedIndex > 1
				&& !cmbDepCatManData.IsAllSelected && string.IsNullOrEmpty(cmbDepCatManData.SelectedRecords)) {
				BreakSaving(cmbProductData, Properties.Resources.SelectProduct);
				return;
			}

			if (cmbProductCriteriaAdditional.SelectedIndex != 5 && cmbProductCriteriaAdditional.SelectedIndex > 1
				&& !cmbDepCatManDataAdditional.IsAllSelected && string.IsNullOrEmpty(cmbDepCatManDataAdditional.SelectedRecords)) {
				BreakSaving(cmbProductDataAdditional, Properties.Resources.SelectProduct);
				return;
			}
			#endregion

			#region Check ContractType/ContractTerms
			// Plan-driven coupons need contract types and contract terms selected, or "all". The
			// discounted contract lists are checked only once a discounted carrier has been
			// chosen.
			if (CouponDrivenBy.PlanDriven == DrivenBy
				&& !cmbContractTypes.IsAllSelected && string.IsNullOrEmpty(cmbContractTypes.SelectedRecords)) {
				BreakSaving(cmbContractTypes, ResManager.GetString(ResourceMessage.SelectContractType));
				return;
			}

			if (CouponDrivenBy.PlanDriven == DrivenBy && !cmbContractTerms.IsAllSelected
				&& string.IsNullOrEmpty(cmbContractTerms.SelectedRecords)) {
				BreakSaving(cmbContractTerms, ResManager.GetString(ResourceMessage.SelectContractTerm));
				return;
			}

			if (CouponDrivenBy.PlanDriven == DrivenBy && cmbCarriersDiscounted.SelectedItem != null
				&& null != cmbCarriersDiscounted.Text && !cmbContractTypesDiscounted.IsAllSelected
				&& string.IsNullOrEmpty(cmbContractTypesDiscounted.SelectedRecords)) {
				BreakSaving(cmbContractTypes, ResManager.GetString(ResourceMessage.SelectContractType));
				return;
			}

			if (CouponDrivenBy.PlanDriven == DrivenBy && cmbCarriersDiscounted.SelectedItem != null
				&& null != cmbCarriersDiscounted.Text && !cmbContractTermsDiscounted.IsAllSelected
				&& string.IsNullOrEmpty(cmbContractTermsDiscounted.SelectedRecords)) {
				BreakSaving(cmbContractTerms, ResManager.GetString(ResourceMessage.SelectContractTerm));
				return;
			}
			#endregion

			#region Check Options/Plans
			// The plan list is required when the plan radio button is on, and the plan option list
			// when the plan options radio button is on.
			if (CouponDrivenBy.PlanDriven == DrivenBy
				&& !cmbPlans.IsAllSelected && string.IsNullOrEmpty(cmbPlans.SelectedRecords)
				&& rbtnPlan.IsChecked == true) {
				BreakSaving(cmbPlanOptions, ResManager.GetString(ResourceMessage.SelectPlanOption));
				return;
			}

			if (CouponDrivenBy.PlanDriven == DrivenBy
				&& !cmbPlanOptions.IsAllSelected && string.IsNullOrEmpty(cmbPlanOptions.SelectedRecords)
				&& rbtnPlanOptions.IsChecked == true) {
				BreakSaving(cmbPlans, ResManager.GetString(ResourceMessage.SelectPlan));
				return;
			}
			#endregion

			// The printing date range follows the same rule as the effective date range: it is
			// compared only when both ends are set.
			if (dtpPrintingDaysFrom.SelectedDate != null && dtpPrintingDaysTo.SelectedDate != null
				&& dtpPrintingDaysFrom.SelectedDate > dtpPrintingDaysTo.SelectedDate) {
				MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, ResManager.GetString(ResourceMessage.InvalidDate), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				tiCriteria.IsSelected = true;
				Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new ThreadStart(() => { dtpPrintingDaysFrom.Focus(); }));
				return;
			}

			// Short and full printing descriptions are both required, checked after trimming.
			if (string.IsNullOrEmpty(txtShort.Text.Trim())) {
				MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, Properties.Resources.CEF_ShortEmpty, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				tiPrinting.IsSelected = true;
				Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new ThreadStart(() => { txtShort.Focus(); }));
				return;
			}

			if (string.IsNullOrEmpty(txtFull.Text.Trim())) {
				MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, Properties.Resources.CEF_FullEmpty, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				tiPrinting.IsSelected = true;
				Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new ThreadStart(() => { txtFull.Focus(); }));
				return;
			}

			// Each price or MRC range is compared only when both of its bound checkboxes are
			// checked, and an empty value counts as zero. For example, from 10 with an empty to
			// value compares 10 against 0 and is rejected. These four checks show a message but do
			// not change tabs or focus.
			if (chkSalesPriceFrom.IsChecked == true && chkSalesPriceTo.IsChecked == true) {
				decimal FromPrice = txtSalesPriceFrom.Value.HasValue ? txtSalesPriceFrom.Value.Value : decimal.Zero;
				decimal ToPrice = txtSalesPriceTo.Value.HasValue ? txtSalesPriceTo.Value.Value : decimal.Zero;

				if (FromPrice > ToPrice) {
					MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, Properties.Resources.SalesPriceIncorrect, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}

			if (chkSalesPriceFromAdditional.IsChecked == true && chkSalesPriceToAdditional.IsChecked == true) {
				decimal FromPrice = txtSalesPriceFromAdditional.Value.HasValue ? txtSalesPriceFromAdditional.Value.Value : decimal.Zero;
				decimal ToPrice = txtSalesPriceToAdditional.Value.HasValue ? txtSalesPriceToAdditional.Value.Value : decimal.Zero;

				if (FromPrice > ToPrice) {
					MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, Properties.Resources.SalesPriceIncorrect, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}

			if (chkMRCTotalTo.IsChecked == true && chkMRCTotalFrom.IsChecked == true) {
				decimal FromPrice = txtMRCTotalFrom.Value.HasValue ? txtMRCTotalFrom.Value.Value : decimal.Zero;
				decimal ToPrice = txtMRCTotalTo.Value.HasValue ? txtMRCTotalTo.Value.Value : decimal.Zero;

				if (FromPrice > ToPrice) {
					MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, Properties.Resources.TotalMRCIncorrect, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}

			if (chkMRCTo.IsChecked == true && chkMRCFrom.IsChecked == true) {
				decimal FromPrice = txtMRCFrom.Value.HasValue ? txtMRCFrom.Value.Value : decimal.Zero;
				decimal ToPrice = txtMRCTo.Value.HasValue ? txtMRCTo.Value.Value : decimal.Zero;

				if (FromPrice > ToPrice) {
					MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, Properties.Resources.MRCIncorrect, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}

			// A fresh dataset row is always built. When editing, the existing ID is copied so that
			// Modify can address the stored coupon.
			var ds = new CouponDataSet();
			var row = ds.Coupon.NewCouponRow();

			try {
				if (null != CouponRow)
					row.ID = CouponRow.ID;

				row.SKU = txtSKU.Text.Trim();
				row.CouponName = txtName.Text.Trim();
				// The coupon type enum's numeric value is stored plus one, so an enum value of 0
				// is stored as 1.
				row.TypeDiscountID = (int)CouponType + 1;
				row.IsProductDriven = (this.DrivenBy == CouponDrivenBy.ProductDriven);
				row.Description = txtDescription.Text.Trim();

				if (dtpEffectiveDaysFrom.SelectedDate.HasValue)
					row.EffectiveDateFrom = dtpEffectiveDaysFrom.SelectedDate.Value.ToShortDateString();

				if (dtpEffectiveDaysTo.SelectedDate.HasValue)
					row.EffectiveDateTo = dtpEffectiveDaysTo.SelectedDate.Value.ToShortDateString();

				// The limit type is taken from whichever limit item is selected, numbered 0 to 4.
				// If none of these items is selected, Coup_LimitTypeID is left unset on the new
				// row.
				if (cbiNotSet.IsSelected)
					row.Coup_LimitTypeID = 0;
				else if (cbiMaximumDiscount.IsSelected)
					row.Coup_LimitTypeID = 1;
				else if (cbiValueDriven.IsSelected)
					row.Coup_LimitTypeID = 2;
				else if (cbiCostDriven.IsSelected)
					row.Coup_LimitTypeID = 3;
				else if (cbiMaximumDiscountPercentage.IsSelected)
					row.Coup_LimitTypeID = 4;

				// The nullable value is boxed, and Convert.ToDecimal turns a null object into 0,
				// so an empty limit is saved as 0.
				row.LimitValue = Convert.ToDecimal(txtLimit.Value);
				row.IsCanBeCombined = (bool)chkCanCombined.IsChecked;
				row.IsAutomaticallyApplied = (bool)chkAutoApplied.IsChecked;
				row.IsPriceProfileApplied = (bool)chkPriceApplied.IsChecked;
				row.IsCouponPresentReguired = (bool)chkPresentRequired.IsChecked;
				row.IsMultipleApplyingAvailable = (bool)chkMultipleApplying.IsChecked;
				row.IsMultipleApplyingAvailablePerProduct = (bool)chkMultipleApplyingPerProd.IsChecked;
				row.MultipleLimit = Convert.ToInt32(txtApplyingLimit.Text);
				// The discounted ID lists start as empty strings. They are overwritten only
				// further down, when a discounted criterion is in use.
				row.DepartmentIDsDiscounted = "";
				row.ManufacturerIDsDiscounted = "";
				row.CategoryIDsDiscounted = "";
				row.ProductIDsDiscounted = "";
				row.ContractTermIDsDiscounted = "";
				row.ContractTypeIDsDiscounted = "";

				// The price match and price amount methods force the per-product limit to 1 and
				// clear per-product multiple applying, both on the row and on the checkbox. This
				// overrides what the user entered.
				bool isEditPriceMethod = cbiPriceMatch.IsSelected || cbiPriceAmount.IsSelected;

				if (!isEditPriceMethod)
					row.MultipleLimitPerProduct = Convert.ToInt32(txtApplyingLimitPerProd.Text);
				else {
					row.MultipleLimitPerProduct = 1;
					chkMultipleApplyingPerProd.IsChecked = false;
					row.IsMultipleApplyingAvailablePerProduct = false;
				}

				// The criteria box index is stored plus one, so index 0 becomes 1 and index 3
				// becomes 4.
				row.coup_ApplyingCriteriaID = cmbProductCriteria.SelectedIndex + 1;

				if (chkSalesPriceFrom.IsChecked == true)
					row.SalesPriceFrom = Convert.ToDecimal(txtSalesPriceFrom.Value);

				if (chkSalesPriceTo.IsChecked == true)
					row.SalesPriceTo = Convert.ToDecimal(txtSalesPriceTo.Value);

				// The discounted criterion is set only for a promotional bundle with the discount
				// option; otherwise it is 0. That 0 later skips the discounted carrier, contract
				// and ID fields.
				if (rbtnWithDiscount.IsChecked == true && ChoosedCouponType.PromotionalBundles == this.CouponType)
					row.coup_ApplyingCriteriaIDDiscounted = cmbProductCriteriaAdditional.SelectedIndex + 1;
				else
					row.coup_ApplyingCriteriaIDDiscounted = 0;

				if (chkSalesPriceFromAdditional.IsChecked == true)
					row.SalesPriceFromDiscounted = Convert.ToDecimal(txtSalesPriceFromAdditional.Value);

				if (chkSalesPriceToAdditional.IsChecked == true)
					row.SalesPriceToDiscounted = Convert.ToDecimal(txtSalesPriceToAdditional.Value);

				row.IsPrintWithSalesRecept = (bool)chkPrint.IsChecked;
				// Print-with index 0 means all transactions and index 1 means activation
				// transactions only; any other index leaves both flags false.
				row.IsPrintAllTransactions = cmbPrintWith.SelectedIndex == 0;
				row.IsPrintActivationTransactionsOnly = (1 == cmbPrintWith.SelectedIndex);

				if (dtpPrintingDaysFrom.SelectedDate.HasValue)
					row.PrintingDateFrom = dtpPrintingDaysFrom.SelectedDate.Value.ToShortDateString();

				if (dtpPrintingDaysTo.SelectedDate.HasValue)
					row.PrintingDateTo = dtpPrintingDaysTo.SelectedDate.Value.ToShortDateString();

				row.ShortDescription = txtShort.Text.Trim();
				row.FullDescription = txtFull.Text.Trim();
				row.IsActive = chkActive.IsChecked == true;

				// A new coupon records its creator and a UTC creation time. An edit keeps the
				// original creator and time and adds modifier fields. In the format string, the T
				// is not a format specifier, so it appears literally, as in 2020-01-31T14:05:00.
				if (null == CouponRow) {
					row.CreatedTS = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss");
					row.CreatedBy = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.AccountName;
				}
				else {
					row.CreatedTS = CouponRow.CreatedTS;
					row.CreatedBy = CouponRow.CreatedBy;
					row.ModifiedTS = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss");
					row.ModifiedBy = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.AccountName;
				}

				// Selected-ID fields follow a common pattern: AllWord when "all" is selected, the
				// control's SelectedRecords string otherwise, and an empty string when the control
				// has no source.
				row.LocationIDs = null != cmbLocations.LocationsSource ? (cmbLocations.IsAllSelected ? AllWord : cmbLocations.LocationsSource.SelectedRecords) : string.Empty;

				if (CouponDrivenBy.PlanDriven == DrivenBy) {
					// A missing carrier selection is stored as carrier ID 0.
					ComboItem carrier = (ComboItem)cmbCarriers.SelectedItem;
					row.CarrierID = carrier != null ? carrier.ID : 0;

					row.ContractTermIDs = null != cmbContractTerms.ItemsSource ? (cmbContractTerms.IsAllSelected ? AllWord : cmbContractTerms.ItemsSource.SelectedRecords) : string.Empty;
					row.ContractTypeIDs = null != cmbContractTypes.ItemsSource ? (cmbContractTypes.IsAllSelected ? AllWord : cmbContractTypes.ItemsSource.SelectedRecords) : string.Empty;
					row.ServicePlansIDs = null != cmbPlans.ItemsSource ? (cmbPlans.IsAllSelected ? AllWord : cmbPlans.ItemsSource.SelectedRecords) : string.Empty;
					row.ServicePlanOptionsIDs = null != cmbPlanOptions.ItemsSource ? (cmbPlanOptions.IsAllSelected ? AllWord : cmbPlanOptions.ItemsSource.SelectedRecords) : string.Empty;

					// Each MRC bound is kept only when its radio button and its own checkbox are
					// both checked; otherwise the value is 0 and its flag is false. The MRC and
					// total MRC groups are handled independently.
					row.IsMRC = rbtnMRC.IsChecked == true;
					row.MRCfrom = (true == rbtnMRC.IsChecked && true == chkMRCFrom.IsChecked) ? Convert.ToDecimal(txtMRCFrom.Value) : decimal.Zero;
					row.IsMRCFrom = (true == rbtnMRC.IsChecked && true == chkMRCFrom.IsChecked);
					row.MRCto = (true == rbtnMRC.IsChecked && true == chkMRCTo.IsChecked) ? Convert.ToDecimal(txtMRCTo.Value) : decimal.Zero;
					row.IsMRCto = (true == rbtnMRC.IsChecked && true == chkMRCTo.IsChecked);
					row.IsTotalMRC = rbtnMRCTotal.IsChecked == true;
					row.TotalMRCfrom = (true == rbtnMRCTotal.IsChecked && true == chkMRCTotalFrom.IsChecked) ? Convert.ToDecimal(txtMRCTotalFrom.Value) : decimal.Zero;
					row.IsTotalMRCfrom = (true == rbtnMRCTotal.IsChecked && true == chkMRCTotalFrom.IsChecked);
					row.TotalMRCto = (true == rbtnMRCTotal.IsChecked && true == chkMRCTotalTo.IsChecked) ? Convert.ToDecimal(txtMRCTotalTo.Value) : decimal.Zero;
					row.IsTotalMRCto = (true == rbtnMRCTotal.IsChecked && true == chkMRCTotalTo.IsChecked);

					// Discounted carrier and contract data are stored only for a plan-driven
					// bundle with the discount option. Here a missing source gives null rather
					// than the empty string set earlier.
					if (rbtnWithDiscount.IsChecked == true && row.coup_ApplyingCriteriaIDDiscounted > 0) {
						ComboItem carrierDiscounted = (ComboItem)cmbCarriersDiscounted.SelectedItem;
						row.CarrierIDDiscounted = carrierDiscounted != null ? carrierDiscounted.ID : 0;

						row.ContractTermIDsDiscounted = null != cmbContractTermsDiscounted.ItemsSource ? (cmbContractTermsDiscounted.IsAllSelected ? AllWord : cmbContractTermsDiscounted.ItemsSource.SelectedRecords) : null;
						row.ContractTypeIDsDiscounted = null != cmbContractTypesDiscounted.ItemsSource ? (cmbContractTypesDiscounted.IsAllSelected ? AllWord : cmbContractTypesDiscounted.ItemsSource.SelectedRecords) : null;

					}
				}
				else {
					// Product-driven coupons store no carrier on either side.
					row.CarrierID = 0;
					row.CarrierIDDiscounted = 0;
				}

				// The criteria box index chooses which ID list is filled: 1 for products, 2 for
				// departments, 3 for categories, 4 for manufacturers. The lists not matching the
				// index stay empty strings.
				row.DepartmentIDs = (2 == cmbProductCriteria.SelectedIndex && null != cmbDepCatManData.ItemsSource) ? (cmbDepCatManData.IsAllSelected ? AllWord : cmbDepCatManData.ItemsSource.SelectedRecords) : string.Empty;
				row.ManufacturerIDs = (4 == cmbProductCriteria.SelectedIndex && null != cmbDepCatManData.ItemsSource) ? (cmbDepCatManData.IsAllSelected ? AllWord : cmbDepCatManData.ItemsSource.SelectedRecords) : string.Empty;
				// Stores the weekday string built at the start, for example "1;3;7;".
				row.EffectiveDayIDs = days;
				// Effective times are stored as 24-hour "HH:mm:ss" text and are left unset when a
				// picker is empty.
				if (dtudEffectiveTimeFrom.Value != null) 
					row.EffectiveTimeFrom = dtudEffectiveTimeFrom.Value.Value.ToString("HH:mm:ss");
				if (dtudEffectiveTimeTo.Value != null)
					row.EffectiveTimeTo = dtudEffectiveTimeTo.Value.Value.ToString("HH:mm:ss");
				row.CategoryIDs = 3 == cmbProductCriteria.SelectedIndex ? (cmbDepCatManData.IsAllSelected ? AllWord : cmbDepCatManData.ItemsSource.SelectedRecords) : string.Empty;
				row.UserIDs = cmbUserGroups.IsAllSelected ? AllWord : cmbUserGroups.ItemsSource.SelectedRecords;
				row.ProductIDs = 1 == cmbProductCriteria.SelectedIndex ? (cmbProductData.IsAllSelected ? AllWord : cmbProductData.ItemsSource.SelectedRecords) : string.Empty;

				// The discounted lists use the same index-to-list mapping, applied to the
				// additional criteria box and its lists.
				if (row.coup_ApplyingCriteriaIDDiscounted > 0) {
					row.DepartmentIDsDiscounted = (2 == cmbProductCriteriaAdditional.SelectedIndex && null != cmbDepCatManDataAdditional.ItemsSource) ? (cmbDepCatManDataAdditional.IsAllSelected ? AllWord : cmbDepCatManDataAdditional.ItemsSource.SelectedRecords) : string.Empty;
					row.ManufacturerIDsDiscounted = (4 == cmbProductCriteriaAdditional.SelectedIndex && null != cmbDepCatManDataAdditional.ItemsSource) ? (cmbDepCatManDataAdditional.IsAllSelected ? AllWord : cmbDepCatManDataAdditional.ItemsSource.SelectedRecords) : string.Empty;
					row.CategoryIDsDiscounted = 3 == cmbProductCriteriaAdditional.SelectedIndex ? (cmbDepCatManDataAdditional.IsAllSelected ? AllWord : cmbDepCatManDataAdditional.ItemsSource.SelectedRecords) : string.Empty;
					row.ProductIDsDiscounted = 1 == cmbProductCriteriaAdditional.SelectedIndex ? (cmbProductDataAdditional.IsAllSelected ? AllWord : cmbProductDataAdditional.ItemsSource.SelectedRecords) : string.Empty;
				}

				// The discount method ID, 1 to 4, and its display text come from the selected
				// method item. For bundles, the branch below replaces the ID.
				if (cbiDiscountAmount.IsSelected) {
					row.coup_DiscountMethodID = 1;
					row.DiscountMethod = cbiDiscountAmount.Content.ToString();
				}
				else if (cbiDiscountPercentage.IsSelected) {
					row.coup_DiscountMethodID = 2;
					row.DiscountMethod = cbiDiscountPercentage.Content.ToString();
				}
				else if (cbiPriceMatch.IsSelected) {
					row.coup_DiscountMethodID = 3;
					row.DiscountMethod = cbiPriceMatch.Content.ToString();
				}
				else if (cbiPriceAmount.IsSelected) {
					row.coup_DiscountMethodID = 4;
					row.DiscountMethod = cbiPriceAmount.Content.ToString();
				}

				//if not PromoBundle
				if (ChoosedCouponType.PromotionalBundles != this.CouponType) {
					// Percentages are stored multiplied by 100. For example, an entered 0.15 is
					// saved as 15, while an amount is saved as entered.
					if (cbiDiscountPercentage.IsSelected)
						row.DiscountValue = Convert.ToDecimal(txtDiscountValue.Value) * 100;
					else
						row.DiscountValue = Convert.ToDecimal(txtDiscountValue.Value);

					row.BundledCouponQty = 0; //promobundle
					row.BundledCouponAffectedQty = 0; // promo bundle
				}
				else { //if its promobundle
					// For a bundle, the discount option selects the first set of fields (buy, get,
					// value format 1, discount 1), otherwise the second set. For example, buy 2
					// get 1 stores quantities 2 and 1, and without the discount option the
					// affected quantity is 0.
					row.IsTypeBundle = rbtnWithDiscount.IsChecked == true ? true : false; //promobundle
					row.BundledCouponQty = rbtnWithDiscount.IsChecked == true ? Convert.ToInt32(txtBuyItems1.Text) : Convert.ToInt32(txtBuyItems2.Text); //promobundle
					row.BundledCouponAffectedQty = rbtnWithDiscount.IsChecked == true ? Convert.ToInt32(txtGetItems.Text) : 0; //promobundle

					// The value format box index plus one becomes the discount method ID,
					// replacing the ID chosen from the method items above.
					row.coup_DiscountMethodID = rbtnWithDiscount.IsChecked == true ? cmbValueFormat1.SelectedIndex + 1 : cmbValueFormat2.SelectedIndex + 1; //promobundle
					row.DiscountValue = rbtnWithDiscount.IsChecked == true ? Convert.ToDecimal(txtDiscount1.Value) : Convert.ToDecimal(txtDiscount2.Value);

					//Check the way discount amount have to be displayed
					if (rbtnWithDiscount.IsChecked == true && cbiPercent1.IsSelected) {
						// A percent format scales the bundle discount by 100, in the same way as
						// the non-bundle branch.
						row.DiscountValue *= 100;
					}
					else if (rbtnWithDiscount.IsChecked == false && cbiPercent2.IsSelected) {
						row.DiscountValue *= 100;
					}
				}

				//Add new parameter End Of Line;
				row.IsEOL = chkIsEOL.IsChecked ?? false;
				// A null checkbox state is stored as false for both end-of-line flags.
				row.IsEOLDiscounted = chkIsEOLDiscounted.IsChecked ?? false;

				if (isEditPriceMethod) {
					chkMultipleApplyingPerProd.IsChecked = false;
				}

				// The row must be in the Coupon table before the call, because Insert and Modify
				// receive the whole dataset.
				ds.Coupon.AddCouponRow(row);


				// A null CouponRow selects Insert; otherwise Modify updates the coupon whose ID
				// was copied earlier.
				CouponDataSet resultDs = (null == CouponRow)
					? service.ServiceOperation<CouponDataSet>(o => o.Insert(ds))
					: service.ServiceOperation<CouponDataSet>(o => o.Modify(ds));

				// Only the first result row is read. If no result row comes back, no message is
				// shown and the editor still closes as saved.
				if (0 < resultDs.CouponResult.Count) {
					CouponDataSet.CouponResultRow result = resultDs.CouponResult[0];

					// Code 0 means success; any other code shows the returned message and keeps
					// the editor open.
					if (0 == result.Code) {
						MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
							(null == CouponRow) ? Properties.Resources.CEF_CouponAdded : Properties.Resources.CEF_CouponSaved, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
						// The saved SKU is exposed through this.SKU. CouponRow is replaced only
						// when editing, so after adding a coupon it stays null.
						this.SKU = row.SKU;
						if (null != CouponRow)
							CouponRow = row;
					}
					else {
						MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
							result.Message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
				}
			}
			catch (SqlException ex) {
				// Every handler logs the exception, shows its message and returns, so the dialog
				// stays open. C# requires the general Exception handler to stay after the specific
				// ones.
				WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
				MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, ex.Message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			catch (SQLWirelessException ex) {
				WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
				MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, ex.Message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			catch (WirelessException ex) {
				WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
				MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, ex.Message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			catch (Exception ex) {
				WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
				MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, ex.Message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// Reached only after a successful save or an empty result: changes are marked saved
			// and the owner form closes with OK.
			bHasChanges = false;

			formOwner.DialogResult = DialogResult.OK;
			formOwner.Close();
		}
		#endregion
		#endregion
	}
}
