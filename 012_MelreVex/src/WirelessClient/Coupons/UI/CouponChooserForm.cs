using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using MelreVex.Wireless.Client.Sales;

namespace WirelessClient.Coupons.UI
{
    /// <summary>
    /// The dialog that lets the cashier pick among several coupons matching one scanned code. It hosts
    /// the WPF <see cref="CouponChooserControl"/>, which marks the checked coupons as applying on OK and
    /// closes this form on OK or Cancel.
    /// </summary>
    public class CouponChooserForm : Form
    {
        private readonly ElementHost elementHost;
        private readonly CouponChooserControl couponChooserControl;

        public CouponChooserForm(List<Coupon> coupons)
        {
            this.elementHost = new ElementHost();
            this.couponChooserControl = new CouponChooserControl();
            this.SuspendLayout();

            this.elementHost.Dock = DockStyle.Fill;
            this.elementHost.Name = "elementHost";
            this.elementHost.Child = this.couponChooserControl;

            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 360);
            this.Controls.Add(this.elementHost);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "CouponChooserForm";
            this.ResumeLayout(false);

            this.couponChooserControl.Coupons = coupons;
            this.couponChooserControl.SetHostForm(this);
        }
    }
}
