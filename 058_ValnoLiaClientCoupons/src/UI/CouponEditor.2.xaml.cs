/*
 * Drives the interactive behaviour of a coupon editor control hosted in a Windows Forms owner. As
 * the discount method, value formats and check boxes change, it enables, hides and reformats the
 * discount, limit and applying-count fields. Picking a carrier fills the contract and plan pickers
 * from the phone chooser service, each date range's two pickers bound each other, and closing with
 * unsaved changes asks whether to save. Many handlers read the shared CouponType and the selection
 * state of combo items, and some call one another: the discount-method handler calls
 * chkAutoApplied_Click directly with a null sender. The order of state changes inside each handler
 * therefore matters.
 */
using System.Windows;
using System.Windows.Controls;
using System;
using System.Threading;
using System.Windows.Threading;
using System.Collections.Generic;
using System.IO.Packaging;
using Microsoft.Win32;
using System.Windows.Forms;

using ValnoLia.Client.Coupons.Properties;
using ValnoLia.Contract.Coupons;
using ValnoLia.Contract.PhoneChooser;
using MelreVex.Wireless.Client;
using ValnoLia.Wireless.Toolkit;
using WirelessClient;
using DaldeNo.Api;

namespace ValnoLia.Client.Coupons.UI
{
	/// <summary>
	///   编辑初始资料的控件
	/// </summary>
	public partial class CouponEditor : System.Windows.Controls.UserControl
	{
		/// <summary>
		///   Invokes when saving breaks
		/// </summary>
		/// <param name="tool">'criteria' tab content</param>
		/// <param name="exMessage">exception message</param>
		public void BreakSaving(System.Windows.Controls.UserControl tool, string exMessage)
		{
			// Shows the save error, switches to the criteria tab and then moves focus to the
			// control that failed, so the user lands on the field to correct.
			System.Windows.Forms.MessageBox.Show(
				ApplicationClient.ApplicationMainForm,
				exMessage,
				ResManager.DefaultMessageCaption,
				System.Windows.Forms.MessageBoxButtons.OK,
				System.Windows.Forms.MessageBoxIcon.Error);
			tiCriteria.IsSelected = true;
			// Focus is queued at ApplicationIdle priority so it runs after the tab switch has been
			// processed and the tab content laid out.
			Dispatcher.BeginInvoke(
				DispatcherPriority.ApplicationIdle,
				new System.Threading.ThreadStart(delegate()
				{
					tool.Focus();
				}));
		}

		private void btnCancel_Click(object sender, RoutedEventArgs e)
		{
			// The Cancel result is set before closing so whoever opened the owner form sees the
			// edit as cancelled.
			formOwner.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			formOwner.Close();
		}

		private void DatePicker_Loaded(object sender, RoutedEventArgs e)
		{
			DatePicker dp = sender as DatePicker;
			if (dp == null) return;
			// Digs into the picker's template for its inner text box; each early return covers a
			// template part that is not available.
			System.Windows.Controls.Primitives.DatePickerTextBox dpt = this.GetChildOfType<System.Windows.Controls.Primitives.DatePickerTextBox>(dp);
			if (dpt == null) return;
			ContentControl watermark = dpt.Template.FindName("PART_Watermark", dpt) as ContentControl;
			if (watermark == null) return;
			// Replaces the watermark prompt with ten spaces, so an empty picker shows blank text
			// instead of the default hint.
			watermark.Content = string.Empty.PadRight(10);
		}

		private void cmbDiscounMethod_SelectionChanged(object sender, RoutedEventArgs e)
		{
			// 赊账换货券不限制
			if (ChoosedCouponType.PromotionalBundles == CouponType) return;

			txtDiscountValue.IsEnabled = true;
			// Index 0 of the method list removes the maximum-discount limit option. If that option
			// was selected, the selection first falls back to "not set", so the limit combo is
			// never left pointing at a removed item.
			if (0 == cmbDiscounMethod.SelectedIndex)
			{
				if (cbiMaximumDiscount.IsSelected) cbiNotSet.IsSelected = true;
				cmbLimit.Items.Remove(cbiMaximumDiscount);
			}
			else
			{
				// The option is reinserted at position 1 only when absent, so repeated changes
				// never add it twice.
				if (-1 == cmbLimit.Items.IndexOf(cbiMaximumDiscount))
					cmbLimit.Items.Insert(1, cbiMaximumDiscount);
			}
			// The maximum-percentage limit is offered only for non-percentage methods. Choosing a
			// percentage method hides it and resets the limit.
			if (!cbiDiscountPercentage.IsSelected)
			{
				cbiMaximumDiscountPercentage.Visibility = System.Windows.Visibility.Visible;
			}
			else
			{
				cbiMaximumDiscountPercentage.Visibility = System.Windows.Visibility.Collapsed;
				cbiNotSet.IsSelected = true;
			}
			// Price match disables both value entry and auto-apply. Under price match, "can
			// combine" then follows the auto-applied state; otherwise it stays enabled.
			chkAutoApplied.IsEnabled = txtDiscountValue.IsEnabled = !cbiPriceMatch.IsSelected;
			chkCanCombined.IsEnabled = cbiPriceMatch.IsSelected ? chkAutoApplied.IsChecked.Value : true;
			// The value is reset to 0 whenever the format changes, so an old number is not reread
			// in the new unit. For example, 10 entered as currency would display as 1,000% under
			// the "P" format.
			if (cbiDiscountAmount.IsSelected || cbiPriceAmount.IsSelected)
			{
				txtDiscountValue.FormatString = "C2";
				txtDiscountValue.Value = 0;
			}
			else if (cbiDiscountPercentage.IsSelected)
			{
				txtDiscountValue.FormatString = "P";
				txtDiscountValue.Value = 0;
			}
			else if (cbiPriceMatch.IsSelected)
			{
				txtDiscountValue.FormatString = "C2";
				txtDiscountValue.Value = 0;
				chkAutoApplied.IsChecked = chkCanCombined.IsChecked = false;
				txtDiscountValue.IsEnabled = false;
				// The null sender makes chkAutoApplied_Click skip its user-group confirmation,
				// which only runs for a non-null sender.
				chkAutoApplied_Click(null, new RoutedEventArgs());
			}
			if (cbiPriceAmount.IsSelected)
			{
				cbiValueDriven.Visibility = System.Windows.Visibility.Collapsed;
				cbiNotSet.IsSelected = true;
			}
			else
				cbiValueDriven.Visibility = System.Windows.Visibility.Visible;
			// Per-product applying makes no sense for price match or price amount, so it is
			// disabled and the method stops here. Otherwise it follows the multiple-applying box,
			// and its limit also needs the per-product box checked.
			if (cbiPriceMatch.IsSelected || cbiPriceAmount.IsSelected)
			{
				chkMultipleApplyingPerProd.IsEnabled = false;
				txtApplyingLimitPerProd.IsEnabled = false;
				return;
			}
			chkMultipleApplyingPerProd.IsEnabled = true == chkMultipleApplying.IsChecked;
			txtApplyingLimitPerProd.IsEnabled = chkMultipleApplyingPerProd.IsEnabled && chkMultipleApplyingPerProd.IsChecked.Value;
		}

		private void cmbValueFormat1_SelectionChanged(object sender, RoutedEventArgs e)
		{
			txtDiscount1.Value = 0;
			// Index 0 means currency, capped at 100000; any other index means percentage, capped
			// at 100. The value is cleared first.
			txtDiscount1.FormatString = 0 == cmbValueFormat1.SelectedIndex ? "C" : "P";
			txtDiscount1.Maximum = 0 == cmbValueFormat1.SelectedIndex ? 100000 : 100;
		}

		private void cmbValueFormat2_SelectionChanged(object sender, RoutedEventArgs e)
		{
			txtDiscount2.Value = 0;
			txtDiscount2.FormatString = 0 == cmbValueFormat2.SelectedIndex ? "C" : "P";
			txtDiscount2.Maximum = 0 == cmbValueFormat2.SelectedIndex ? 100000 : 100;
		}

		private void cmbLimit_SelectionChanged(object sender, RoutedEventArgs e)
		{
			// The handler can fire before txtLimit exists, for example while the control is still
			// being initialized.
			if (txtLimit == null) return;
			// Index 0 means no limit, so the limit field is enabled only for a real limit type.
			txtLimit.IsEnabled = 0 < cmbLimit.SelectedIndex;
			txtLimit.Value = 0;
			if (!cbiMaximumDiscountPercentage.IsSelected)
			{
				txtLimit.FormatString = "C2";
				txtLimit.Minimum = decimal.MinValue;
				txtLimit.Maximum = decimal.MaxValue;
			}
			else
			{
				// The percentage limit is held as a fraction from 0 to 0.9999, which the "P"
				// format shows as 0% to 99.99%.
				txtLimit.Minimum = 0;
				txtLimit.Maximum = 0.9999m;
				txtLimit.FormatString = "P";
			}
		}

		private void chkMultipleApplying_Click(object sender, RoutedEventArgs e)
		{
			// Comparing against true and false treats a null IsChecked as neither. Unchecking
			// multiple applying also unchecks and disables the per-product option and its limit.
			if (false == chkMultipleApplying.IsChecked && this.chkMultipleApplyingPerProd.IsEnabled)
			{
				this.chkMultipleApplyingPerProd.IsEnabled = false;
				this.chkMultipleApplyingPerProd.IsChecked = false;
				this.txtApplyingLimitPerProd.IsEnabled = false;
			}
			// Rechecking re-enables per-product applying unless price match, price amount or the
			// bundles type forbids it. The limit field then mirrors the per-product box.
			if (true == chkMultipleApplying.IsChecked && !cbiPriceMatch.IsSelected && !cbiPriceAmount.IsSelected && ChoosedCouponType.PromotionalBundles != CouponType)
			{
				this.chkMultipleApplyingPerProd.IsEnabled = true;
				this.txtApplyingLimitPerProd.IsEnabled = chkMultipleApplyingPerProd.IsChecked.Value;
			}
		}

		private void chkMultipleApplyingPerProd_Click(object sender, RoutedEventArgs e)
		{
			if (true == chkMultipleApplyingPerProd.IsChecked)
			{
				this.txtApplyingLimitPerProd.IsEnabled = true;
			}
			else
			{
				this.txtApplyingLimitPerProd.IsEnabled = false;
			}
		}

		private void chkAutoApplied_Click(object sender, RoutedEventArgs e)
		{
			// Hidden rather than Collapsed keeps the hint's layout space when auto-apply is off.
			ttPresentRequired.Visibility = chkAutoApplied.IsChecked.Value ?
			Visibility.Visible :
			Visibility.Hidden;
			if (cmbUserGroups == null) return;
			if (chkAutoApplied.IsChecked != null && chkAutoApplied.IsChecked.Value == true)
			{
				// 由“否”切至“是”，确认群组默认全选
				if (ChoosedCouponType.Coupon != CouponType && sender != null && false == cmbUserGroups.IsAllSelected)
				{
					var dr = System.Windows.Forms.MessageBox.Show(
						ApplicationClient.ApplicationMainForm,
						Properties.Resources.CEF_UserGroupNotAllSelected,
						ResManager.DefaultMessageCaption,
						System.Windows.Forms.MessageBoxButtons.OKCancel,
						System.Windows.Forms.MessageBoxIcon.Question);
					if (System.Windows.Forms.DialogResult.Cancel == dr)
					{
						chkAutoApplied.IsChecked = false;
						ttPresentRequired.Visibility = chkAutoApplied.IsChecked.Value ?
							Visibility.Visible :
							Visibility.Hidden;
						return;
					}
				}
				// An auto-applied coupon targets every user group, so all groups are selected and
				// the picker is locked.
				cmbUserGroups.SelectAll();
				cmbUserGroups.IsEnabled = false;
				if (ChoosedCouponType.PromotionalBundles != CouponType)
				{
					chkCanCombined.IsEnabled = cbiPriceMatch.IsSelected ? chkAutoApplied.IsChecked.Value : true;
				}
				// 优惠群组勾选“是”之后，“’顾客可获得’赠品”应禁用
				chkPresentRequired.IsEnabled = !chkAutoApplied.IsChecked.Value;
			}
			else
			{
				// When auto-apply is turned off, the group picker becomes editable again only for
				// the Discount type.
				if (ChoosedCouponType.Coupon == CouponType)
				{
					chkCanCombined.IsEnabled = true;
					chkPresentRequired.IsEnabled = true;
				}
				else
				{
					chkCanCombined.IsEnabled = !cbiPriceMatch.IsSelected;
					chkPresentRequired.IsEnabled = true;
				}
				cmbUserGroups.IsEnabled = CouponType == ChoosedCouponType.Discount ? true : false;
			}
			// For the Coupon type, the "unavailable" label tracks the auto-applied state.
			if (ChoosedCouponType.Coupon == CouponType)
			{
				lblUnavailable.Visibility = chkAutoApplied.IsChecked.Value ?
				Visibility.Visible :
				Visibility.Collapsed;
			}
		}

		private void cmbProductCriteria_SelectionChanged(object sender, RoutedEventArgs e)
		{
			// The list combo may not exist yet while the control is still being initialized, so
			// reloading waits until it does.
			if (null != cmbDepCatManData)
				loadDCMPList();
		}

		private void cmbProductCriteriaAdditional_SelectionChanged(object sender, RoutedEventArgs e)
		{
			if (null != cmbDepCatManDataAdditional)
				loadDCMPBundleList();
		}

		private void cmbCarriers_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
		{
			// 载入电信商支持合约计划信息
			ComboItem ci = (ComboItem)cmbCarriers.SelectedItem;
			// With no carrier selected, all four dependent pickers are emptied rather than left
			// showing the previous carrier's data.
			if (null == ci)
			{
				cmbContractTypes.ItemsSource = new ObservableComboItemList();
				cmbContractTerms.ItemsSource = new ObservableComboItemList();
				cmbPlans.ItemsSource = new ObservableComboItemList();
				cmbPlanOptions.ItemsSource = new ObservableComboItemList();
				return;
			}

			WirelessSvcClient<IPhoneChooserService> client = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IPhoneChooserService>();
			// Without a service client, the method returns and the pickers keep their previous
			// contents.
			if (null == client) return;
			ServicePlansSchema services = client.ServiceOperation<ServicePlansSchema>((o) => o.GetAllowServicePlan(ci.ID));
			ObservableComboItemList list = new ObservableComboItemList();
			// Each picker gets one item per service row, with line breaks stripped from its text
			// and the row kept in Tag. Every item starts selected.
			foreach (var carrier in services.ContractTypes)
			{
				list.Add(new ComboItem
				{
					ID = carrier.ID,
					Text = carrier.Name.Replace("\n", "").Replace("\r", ""),
					Tag = carrier
				});
			}
			cmbContractTypes.ItemsSource = list;
			cmbContractTypes.SelectAll();
			ObservableComboItemList contracts = new ObservableComboItemList();
			foreach (var contract in services.ContractTerms)
			{
				contracts.Add(new ComboItem
				{
					ID = contract.ID,
					Text = contract.Term.Replace("\n", "").Replace("\r", ""),
					Tag = contract
				});
			}
			cmbContractTerms.ItemsSource = contracts;
			cmbContractTerms.SelectAll();
			ObservableComboItemList plans = new ObservableComboItemList();
			foreach (var plan in services.ServicePlans)
			{
				plans.Add(new ComboItem
				{
					ID = plan.ID,
					Text = string.Format("{0}( {1:C} )", plan.ServicePlanName.Replace("\n", "").Replace("\r", ""), plan.IsMonthlyFeeNull() ? (decimal)0 : plan.MonthlyFee),
					Tag = plan
				});
			}
			cmbPlans.ItemsSource = plans;
			cmbPlans.SelectAll();
			ObservableComboItemList options = new ObservableComboItemList();
			foreach (var option in services.PlanOptions)
			{
				options.Add(new ComboItem
				{
					ID = option.ID,
					Text = string.Format("{0}( {1:C} )", option.ShortName.Replace("\n", "").Replace("\r", ""), option.IsMonthlyFeeNull() ? (decimal)0 : option.MonthlyFee),
					Tag = option
				});
			}
			cmbPlanOptions.ItemsSource = options;
			cmbPlanOptions.SelectAll();
		}

		private void cmbCarriersDiscounted_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// 载入电信商支持合约计划信息
			ComboItem ci = (ComboItem)cmbCarriersDiscounted.SelectedItem;
			// Here an ID of -1 also counts as "no carrier". Only the contract types and terms
			// pickers are filled.
			if (null == ci || -1 == ci.ID)
			{
				cmbContractTypesDiscounted.ItemsSource = new ObservableComboItemList();
				cmbContractTermsDiscounted.ItemsSource = new ObservableComboItemList();
				return;
			}
			WirelessSvcClient<IPhoneChooserService> client = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IPhoneChooserService>();
			if (null == client) return;
			ServicePlansSchema services = client.ServiceOperation<ServicePlansSchema>((o) => o.GetAllowServicePlan(ci.ID));
			ObservableComboItemList list = new ObservableComboItemList();
			foreach (ServicePlansSchema.ContractTypesRow carrier in services.ContractTypes)
			{
				list.Add(new ComboItem
				{
					ID = carrier.ID,
					Text = carrier.Name.Replace("\n", "").Replace("\r", ""),
					Tag = carrier
				});
			}
			cmbContractTypesDiscounted.ItemsSource = list;
			cmbContractTypesDiscounted.SelectAll();
			ObservableComboItemList contracts = new ObservableComboItemList();
			foreach (ServicePlansSchema.ContractTermsRow contract in services.ContractTerms)
			{
				contracts.Add(new ComboItem
				{
					ID = contract.ID,
					Text = contract.Term.Replace("\n", "").Replace("\r", ""),
					Tag = contract
				});
			}
			cmbContractTermsDiscounted.ItemsSource = contracts;
			cmbContractTermsDiscounted.SelectAll();
		}

		private void txtName_TextChanged(object sender, RoutedEventArgs e)
		{
			// Raised with the text box as the sender, so listeners can read the new name.
			if (CouponNameChanged != null)
				CouponNameChanged(sender, EventArgs.Empty);
		}

		private void dtpEffectiveDaysFrom_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
		{
			// Each pair bounds the other: the start date becomes the earliest date the end
			// calendar shows, and the end date the latest the start calendar shows. Clearing a
			// date clears that bound.
			dtpEffectiveDaysTo.DisplayDateStart = dtpEffectiveDaysFrom.SelectedDate;
		}
		private void dtpEffectiveDaysTo_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
		{
			dtpEffectiveDaysFrom.DisplayDateEnd = dtpEffectiveDaysTo.SelectedDate;
		}
		
		private void dtpPrintingDaysFrom_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
		{
			dtpPrintingDaysTo.DisplayDateStart = dtpPrintingDaysFrom.SelectedDate;
		}
		private void dtpPrintingDaysTo_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
		{
			dtpPrintingDaysFrom.DisplayDateEnd = dtpPrintingDaysTo.SelectedDate;
		}
		
		#region 改动后关闭编辑器提示是否保存
		internal void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			if (bHasChanges)
			{
				var dr = System.Windows.Forms.MessageBox.Show(
					ApplicationClient.ApplicationMainForm,
					Properties.Resources.CEF_WantToSave,
					ResManager.DefaultMessageCaption,
					System.Windows.Forms.MessageBoxButtons.YesNo,
					System.Windows.Forms.MessageBoxIcon.Question);
				if (System.Windows.Forms.DialogResult.Yes == dr)
				{
					// Choosing Yes cancels this close and hands over to btnOK_Click to save.
					// Choosing No lets the form close and discards the changes.
					e.Cancel = true;
					btnOK_Click(null, new RoutedEventArgs());
				}
			}
		}
		#endregion
	}
}
