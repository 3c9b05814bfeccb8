/*
 * Hosts WPF radio buttons inside a Windows Forms dialog so the user can pick a coupon type and,
 * under the newer pricing mode, whether the coupon is product- or plan-driven. OK and Cancel set
 * the owning form's DialogResult and close it, and the caller then reads CouponType and DrivenBy,
 * which report the radio buttons' state at that moment.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using MelreVex.Wireless.Client;

namespace ValnoLia.Client.Coupons.UI
{
	/// <summary>
	/// Interaction logic for ChooseDiscountTypeForm.xaml
	/// </summary>
	public partial class ChooseDiscountTypeForm : System.Windows.Controls.UserControl
	{
		#region Constructor
		private Form formOwner;

		public ChooseDiscountTypeForm(Form owner)
		{
			if (owner == null)
			{
				throw new ArgumentException("Control parent form must be defined!", "owner");
			}
			InitializeComponent();

			this.formOwner = owner;

			String pricingMode = (String)Config.GetConfigurationParameter("ActivatedPhone.PricingMode");
			// Any pricing mode other than the exact string "OLD", including null, makes the
			// driven-by buttons visible.
			rbtnProductDriven.Visibility = rbtnPlanDriven.Visibility = "OLD".Equals(pricingMode) ? Visibility.Hidden : Visibility.Visible;
			lblCouponType.Visibility = rbtnProductDriven.Visibility;
		}

		private void btnOK_Click(object sender, RoutedEventArgs e)
		{
			this.formOwner.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.formOwner.Close();
		}

		private void btnCancel_Click(object sender, RoutedEventArgs e)
		{
			this.formOwner.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.formOwner.Close();
		}

		#endregion
		#region Public properties

		internal ChoosedCouponType CouponType
		{
			get
			{
				if (rbtnDiscount.IsChecked.Value)
				{
					return ChoosedCouponType.Discount;
				}
				if (rbtnCoupon.IsChecked.Value)
				{
					return ChoosedCouponType.Coupon;
				}
				// If neither Discount nor Coupon is checked, the result is PromotionalBundles.
				return ChoosedCouponType.PromotionalBundles;
			}
		}

		internal CouponDrivenBy DrivenBy
		{
			get
			{
				if (rbtnProductDriven.IsChecked.Value)
				{
					return CouponDrivenBy.ProductDriven;
				}
				return CouponDrivenBy.PlanDriven;
			}
		}
		#endregion

	}
}
