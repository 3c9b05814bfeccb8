/*
 * Lets the user pick coupons for a product inside a Windows Forms host. Each coupon is shown as a
 * CouponChooserButton, and checking one runs Coupon_Checked, which applies the combination and
 * user-group rules. For price-match coupons it also asks for a competitor and amount in a dialog,
 * and unchecks the button if any step is refused. OK walks the checked buttons, marks every coupon
 * of the product with the same UID as applying, copies price-match data to them and closes the
 * host form; Cancel only closes it. SetHostForm must be called before either button can close
 * anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Sales;
using MelreVex.Wireless.Client.Sales.Renovated.Coupons.Flow;

namespace WirelessClient.Coupons.UI
{
    /// <summary>
    /// public UserControl
    /// </summary>
    public partial class CouponChooserControl : System.Windows.Controls.UserControl
    {
        public CouponChooserControl()
        {
            this.InitializeComponent();
        }

        #region Coupons

        /// <summary>
        /// The coupons are stored as the DataContext that the item list binds to, so the getter
        /// returns null when the DataContext is anything other than a coupon sequence.
        /// </summary>
        public System.Collections.Generic.IEnumerable<MelreVex.Wireless.Client.Sales.Coupon> Coupons
        {
            get
            {
                return DataContext as IEnumerable<MelreVex.Wireless.Client.Sales.Coupon>;
            }
            set
            {
                DataContext = value;
            }
        }
        #endregion

        #region HostForm

        private Form _form;

        /// <summary>
        /// Keeps the Windows Forms form that hosts this control so that OK and Cancel can close it;
        /// without a host form both buttons leave the window open.
        /// </summary>
        public void SetHostForm(Form form)
        {
            _form = form;
        }
        #endregion HostForm

        #region Buttons

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            for (int i = 0; i < this.isCoupons.Items.Count; i++)
            {
                // Each item's generated container is a ContentPresenter, and the button is found
                // by name inside its data template, so renaming couponButton in the template means
                // no coupon is applied.
                ContentPresenter presenter = this.isCoupons.ItemContainerGenerator.ContainerFromItem(this.isCoupons.Items[i]) as ContentPresenter;
                var b = presenter.ContentTemplate.FindName("couponButton", presenter) as WirelessClient.Coupons.UI.CouponChooserButton;              
                if (b != null)
                {
                    if (b.IsChecked.Value)
                    {
                        var coupon = b.DataContext as MelreVex.Wireless.Client.Sales.Coupon;
                        if (coupon != null)
                        {
                            // Coupons are matched by UID across the product's AllCoupons, so every
                            // entry that shares the chosen coupon's UID receives the same
                            // settings.
                            var th = coupon.Product.AllCoupons.Where(c => coupon.UID == c.UID);
                            // The competitor and amount from the price-match dialog are stored
                            // only on the checked coupon until they are copied here.
                            if (coupon.IsPriceMatch)
                            {
                                th.ForEach(c =>
                                {
                                    c.CompetitorID = coupon.CompetitorID;
                                    c.PriceMatchAmount = coupon.PriceMatchAmount;
                                });
                            }

                            th.ForEach(c =>
                            {
                                c.SetIsCouponsApplying(true);
                            });
                        }
                    }
                }
            }

            if (_form != null)
            {
                _form.Close();
            }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            if (_form != null)
            {
                _form.Close();
            }
        }


        #endregion Buttons

        #region Changes

        private void Coupon_Checked(object sender, RoutedEventArgs e)
        {
            WirelessClient.Coupons.UI.CouponChooserButton cc = sender as WirelessClient.Coupons.UI.CouponChooserButton;
            var coupon = cc?.DataContext as MelreVex.Wireless.Client.Sales.Coupon;

            if (coupon == null)
            {
                return;
            }
            
            // A coupon is refused when it cannot be combined and something is already selected, or
            // when any selected coupon cannot be combined. For example, one selected combinable
            // coupon blocks a new non-combinable one, and a selected non-combinable coupon blocks
            // every other coupon.
            if (((!coupon.IsCanBeCombined) && (coupon.Product.SelectedCoupons.Any())) ||
              (0 < coupon.Product.SelectedCoupons.Count(c => (false == c.IsCanBeCombined))))
            {
                System.Windows.MessageBox.Show("This coupon cannot be combined with other.", ResManager.DefaultMessageCaption, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                // Unchecking reverts the user's click so the button matches the rejection.
                cc.IsChecked = false;
                return;
            }
            else if ((coupon.IsUserGroupsDriven) && (!string.IsNullOrEmpty(coupon.UserIDs) && !coupon.UserIDs.Equals("ALL")))
            {
                // Group-restricted coupons need a confirmation unless UserIDs is empty or ALL; the
                // manager fills cnf with the outcome.
                Confirmation cnf;
                CouponUserConfirmationManager.Create(out cnf, coupon);
                // Cancel and not belonging to any group both deny the coupon with the same
                // message; outcomes other than these and a wrong login let the flow continue.
                if ((Confirmation.Cancel == cnf) || (Confirmation.IsDontBelongAnyGroups == cnf))
                {
                    System.Windows.MessageBox.Show("You don't autorized for adding this discount.", ResManager.DefaultMessageCaption, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                    cc.IsChecked = false;
                    return;
                }

                if (Confirmation.IsWrongLogin == cnf)
                {
                    System.Windows.Forms.MessageBox.Show(ResManager.GetString(ResourceMessage.UserNotAmongGroupLoginPassword), ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    cc.IsChecked = false;
                    return;
                }

            }
            if (coupon.IsPriceMatch)
            {
                // The first delegate gives the limit value for the coupon's LimitType and the
                // second checks an entered amount against the limit. When the LimitType is not
                // recognised, the limit is decimal.MaxValue.
                var com = new MelreVex.Wireless.Client.Sales.SelectCompetitorForm(coupon.CouponName, () =>
                {
                    // Types 1 and 2 use MaxDiscountLimit as it is, type 3 adds it to the product
                    // cost, and type 4 treats it as a percent of the unit price. For example, a
                    // unit price of 200 with a limit of 10 gives 20.
                    if (1 == coupon.LimitType) return coupon.MaxDiscountLimit;
                    else if (2 == coupon.LimitType) return coupon.MaxDiscountLimit;
                    else if (3 == coupon.LimitType) return coupon.Product.Cost + coupon.MaxDiscountLimit;
                    else if (4 == coupon.LimitType) return coupon.Product.UnitPrice / 100m * coupon.MaxDiscountLimit;
                    else return decimal.MaxValue;
                }, (amount) =>
                {
                    // When IsMaxDiscountLimit is off, any amount is accepted.
                    bool can = coupon.IsMaxDiscountLimit;
                    if (false == can)
                    {
                        return true;
                    }
                    else
                    {
                        if (1 == coupon.LimitType)//Unit Price
                        {
                            // The amount passes while the gap between unit price and amount stays
                            // within the limit; with a unit price of 100 and a limit of 15,
                            // amounts of 85 or more pass.
                            if (coupon.Product.UnitPrice - amount <= coupon.MaxDiscountLimit) return true;
                            else return false;
                        }
                        else if (2 == coupon.LimitType) //Minimal Price
                        {
                            if (amount >= coupon.MaxDiscountLimit) return true;
                            else return false;
                        }
                        else if (3 == coupon.LimitType) //Minimal Markup
                        {
                            // With a cost of 50 and a limit of 10, amounts of 60 or more pass.
                            if (amount >= coupon.Product.Cost + coupon.MaxDiscountLimit) return true;
                            else return false;
                        }
                        else if (4 == coupon.LimitType) //Markup Percent
                        {
                            // With a unit price of 200 and a limit of 10, the allowed gap is 20,
                            // so amounts of 180 or more pass.
                            if (coupon.Product.UnitPrice - amount <= coupon.Product.UnitPrice / 100m * coupon.MaxDiscountLimit) return true;
                            else return false;
                        }
                    }

                    return true;
                }, coupon.LimitType, coupon.Product.UnitPrice, coupon.IsPriceMatch);

                com.ShowInTaskbar = false;
                com.MdiParent = null;
                // The dialog is shown modally over the application's main form.
                var r = com.ShowDialog(ApplicationClient.ApplicationMainForm);
                // Cancelling the dialog unchecks the coupon; any other result stores the entered
                // amount and competitor on the coupon, and OkButton later copies them to matching
                // coupons.
                if (System.Windows.Forms.DialogResult.Cancel == r)
                {
                    cc.IsChecked = false;
                }
                else
                {
                    coupon.PriceMatchAmount = com.Amount;
                    coupon.CompetitorID = com.CompetitorID;
                }
            }
        }


        #endregion
    }
}
