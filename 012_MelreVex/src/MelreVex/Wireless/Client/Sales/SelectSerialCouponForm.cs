/*
 * Borderless dialog hosting a coupon control that takes a serial code, checks it with the coupon
 * service and, if it passes, marks the serial used and attaches it to the coupon. The coupon
 * constructor wires the control's accept and cancel events. Accept runs SelectSerialCoupon and
 * disposes the form only on success, so a rejected serial leaves the dialog open for another try.
 * Each failed check shows an error box through Assert.
 */
using ValnoLia.Contract.Coupons;
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MelreVex.Wireless.Client.Sales
{
	public class SelectSerialCouponForm : WirelessClient.WirelessBaseForm
	{
        public const int WM_NCLBUTTONDOWN = 0xA1;		// number of window message to do caption.
        public const int HTCAPTION = 2;
        /// <summary>
        /// Set by the parameterless constructor, so it refers to the most recently created form.
        /// </summary>
        public static SelectSerialCouponForm _istance;
        private const string _promoCode = " (Promo Code: ";

        /// <summary>
        /// True once a serial has passed every check and been consumed; only the cancel path sets
        /// DialogResult.
        /// </summary>
        public bool IsApplying;
        
    private System.ComponentModel.IContainer components;
    private SelectSerialCouponControl couponControl;
    private System.Windows.Forms.Integration.ElementHost host;

    //This two API allow the user to move a Form by dragging any point unclickable of the form.
    [System.Runtime.InteropServices.DllImport("User32.dll", EntryPoint = "ReleaseCapture")]
    public static extern bool ReleaseCapture();

    [DllImport("User32.dll", EntryPoint = "SendMessage")]
    public static extern int SendMessage(IntPtr hWnd,
                                     int Msg,
                                     int wParam,
                                     int lParam);

    public SelectSerialCouponForm()
    {
      this.InitializeComponent();
      _istance = this;
    }

    /// <summary>
    /// Chains to the parameterless constructor so the control exists before its events are wired
    /// and the coupon is assigned.
    /// </summary>
    public SelectSerialCouponForm(Coupon coupon)
        : this()
    {
      this.couponControl.OnAccept += new EventHandler(SelectSerialCouponForm_OnAccept);
      this.couponControl.OnCancel += new EventHandler(SelectSerialCouponForm_OnCancel);
      this.couponControl.Coupon = coupon;
    }

    private void SelectSerialCouponForm_Load(object sender, System.EventArgs e)
    { }

    private void SelectSerialCouponForm_OnAccept(object sender, EventArgs e)
    {
      var coupon = sender as SelectSerialCouponControl;
      string serial = coupon.serialCode.Text;
      int storeId = WirelessClient.ApplicationClient.GetCurrentStoreIdentity();
      this.IsApplying = SelectSerialCoupon(coupon.Coupon, serial, storeId);
      if (this.IsApplying)
      {
        this.Dispose();
      }
    }

    private void SelectSerialCouponForm_OnCancel(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.Cancel;
        this.Dispose();
    }

    public void DragForm()
    {
        ReleaseCapture();
        // Releasing mouse capture and then sending a caption-hit button-down makes Windows start a
        // normal title-bar drag on this captionless form.
        SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
    }

    /// <summary>
    /// Checks run in order and stop at the first failure: the serial exists, belongs to the store,
    /// belongs to this coupon and is under its usage limit. UseCouponSerial is called only after
    /// all of them pass, so a rejected serial is not consumed.
    /// </summary>
    private bool SelectSerialCoupon(Coupon coupon, string serial, int storeId)
    {
      var client = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ICouponService>();

      var couponSerialId = client.ServiceOperation((o) => o.GetCouponSerialID(serial));
      if (!Assert(couponSerialId.HasValue, "Entered Serial " + serial + " is not found. Please correct Serial and try again.")) return false;

      var couponSerial = client.ServiceOperation(o => o.GetCouponSerialByStore(couponSerialId.Value, storeId));
      if (!Assert(null != couponSerial, "Entered Serial \"" + serial + "\" is not found for current Store. Please correct Serial and try again.")) return false;

      if (!Assert(coupon.ID == couponSerial.CouponId, "Entered Serial \"" + serial + "\" is not found. Please correct Serial and try again.")) return false;

      // For coupons covering more than one product, the limit check goes through
      // MultipleProductsFlow, which takes returned items into account.
      if (coupon.Domain.Products.Count > 1)
      {
        if(!Assert(MultipleProductsFlow(coupon, couponSerial),"Coupon usage limit is reached. Please use different coupon")) return false;
      }
      else if (!Assert(couponSerial.UsedCount < couponSerial.MaxUse, "Coupon usage limit is reached. Please use different coupon")) return false;

      client.ServiceOperation(o => o.UseCouponSerial(couponSerialId.Value));

      coupon.SerialCoupon = couponSerial;

      return true;
    }


    /// <summary>
    /// With no return products carrying coupon serials, this is the plain limit check. Otherwise it
    /// counts how often this serial's id appears on those products. Example: UsedCount 4, MaxUse 3
    /// and two matching ids give 4 - (2 - 1) = 3, which is not above 3, so it passes; with one
    /// matching id, 4 &gt; 3 and it fails.
    /// </summary>
    private bool MultipleProductsFlow(Coupon coupon, CouponSerialDTO couponSerial)
    {
      var returnProducts = coupon.Domain.Products.Where(product => product.IsReturnProduct).Where(prod => prod.SaleItem.CouponSerialIds.Any());
      if (!returnProducts.Any())
          return couponSerial.UsedCount < couponSerial.MaxUse;

      var returncoupDiscounts = new System.Collections.Generic.List<int>();
      returnProducts.ForEach(prod => returncoupDiscounts.AddRange(prod.SaleItem.CouponSerialIds));
      var returnDesriscoupsCount = returncoupDiscounts.Where(id => id.Equals(couponSerial.Id)).Count();
      if (couponSerial.UsedCount - (returnDesriscoupsCount - 1) > couponSerial.MaxUse)
        return false;
      return true;
    }

        /// <summary>
        /// Returns the condition unchanged; when it is false, it first shows message in a modal
        /// error box owned by this form.
        /// </summary>
        private bool Assert(bool argument, string message)
    {
      if (argument) return true;
      System.Windows.Forms.MessageBox.Show(this, message, MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

      return false;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
            this.host = new System.Windows.Forms.Integration.ElementHost();
            this.couponControl = new MelreVex.Wireless.Client.Sales.SelectSerialCouponControl();
            this.SuspendLayout();
            // 
            // host
            // 
            this.host.BackColor = System.Drawing.Color.Black;
            this.host.BackColorTransparent = true;
            this.host.Dock = System.Windows.Forms.DockStyle.Fill;
            this.host.Location = new System.Drawing.Point(0, 0);
            this.host.Margin = new System.Windows.Forms.Padding(0);
            this.host.Name = "host";
            this.host.Size = new System.Drawing.Size(300, 200);
            this.host.TabIndex = 0;
            this.host.Text = "host";
            this.host.Child = this.couponControl;
            // 
            // SelectSerialCouponForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(300, 200);
            this.ControlBox = false;
            this.Controls.Add(this.host);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.Controls.SetChildIndex(this.host, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            this.Name = "SelectSerialCouponForm";
            this.Text = "SelectSerialCouponForm";
            this.Load += new System.EventHandler(this.SelectSerialCouponForm_Load);
            this.ResumeLayout(false);

    }
  }
}
