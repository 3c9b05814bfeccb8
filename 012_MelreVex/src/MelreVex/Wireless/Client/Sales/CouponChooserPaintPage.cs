/*
 * Hosts the coupon page control inside a Windows Forms page and turns its actions into the events
 * the controller listens to. The constructor gives the control this page as its HostPage. It also
 * makes one Domain both the page's DataSource and the control's DataContext, so whatever the
 * controller puts into DataSource is what the control shows. The tender click opens the register
 * form's tender screen. If that screen closes without completing, each product's stored Discount
 * is written back to its sale item. Cleanup detaches and disposes the hosted control.
 */
using System;
using System.Windows.Forms;
using MelreVex.Wireless.Client.Sales;
using MelreVex.Wireless.Client.Sales.EventArguments;

namespace MelreVex.Wireless.Client.Sales
{
    internal partial class CouponChooserPaintPage : PageControlBase, ICouponChooser
    {
        #region Private Fields

        private Context _context;

        #endregion Private Fields

        #region Constructors

        internal CouponChooserPaintPage()
        {
            this.InitializeComponent();
            this.CouponPageControl.HostPage = this;
            // This must happen before the DataContext assignment below, which binds the control to
            // this same instance.
            this.DataSource = new Domain();
            this.CouponPageControl.DataContext = this.DataSource;
            
        }

        #endregion Private Methods

        #region IWlsMobileConfiguration Members

        public event EventHandler ShowPageEvent;
        public event EventHandler StartOverButtonPressed;
        public event EventHandler TenderButtonPressed;

        #endregion

        #region Public Properties

        public Context Context
        {
            get 
            {
                return _context;
            }
        }

        // WO 131080
        public void buttonStartOver_Click()
        {
            if (this.StartOverButtonPressed != null)
            {
                // Raised with a null sender and null arguments; the controller's handler reads
                // neither.
                this.StartOverButtonPressed(null, null);
            }
        }


        public void buttonTender_Click(SaleWithCouponEventArgs e)
        {
            // Captured by the lambdas below. It turns true only when the form reports the tender
            // completed, and TenderClose uses it to decide whether to restore discounts.
            bool isTenderCompleted = false;
            CashRegisterForm form = _context.Form;
            EventHandler TenderCompleted =
                (c, d) =>
                {
                    if (this.TenderButtonPressed != null)
                    {
                        // TenderButtonPressed is raised before the flag is set, so the controller
                        // has already chosen the Sale command by the time TenderClose runs.
                        this.TenderButtonPressed(null, null);
                    }
                    isTenderCompleted = true;                    
                };
            form.TenderCompleted += TenderCompleted; ;
            // Declared as null first so that the lambda can refer to itself when it unsubscribes.
            EventHandler TenderClose = null;
            TenderClose =
                (c, d) =>
                {
                    // Both handlers detach when the tender closes, so repeated clicks don't keep
                    // stacking subscriptions on the shared form.
                    form.TenderCompleted -= TenderCompleted;
                    form.TenderClose -= TenderClose;

                    if (!isTenderCompleted)
                    {
                        foreach (CouponProduct product in this.DataSource.Products)
                        {
                            // Only sale items that accept the stored Discount get it back; the
                            // others keep whatever the tender screen left on them.
                            if (product.SaleItem.CanSetDiscont(product.Discount))
                            {
                                product.SaleItem.Discount = product.Discount;
                            }
                        }
                    }
                };
            form.TenderClose += TenderClose;

            EventHandler CRUCMClose = null;
            CRUCMClose =
                (c, d) =>
                {
                    // This handler removes only itself and restores discounts whatever the tender
                    // outcome.
                    form.CRUCMClose -= CRUCMClose;

                    foreach (CouponProduct product in this.DataSource.Products)
                    {
                        if (product.SaleItem.CanSetDiscont(product.Discount))
                        {
                            product.SaleItem.Discount = product.Discount;
                        }
                    }
                };
            form.CRUCMClose += CRUCMClose;
            // All handlers are attached before the tender screen opens, so none of its events can
            // be missed.
            form.ShowTender(e);
        }
        #endregion


        #region IWlsMobileConfiguration Members

        public void OnShowPage(Context context)
        {
            this._context = context;
            // The tax calculator is handed over before ShowPageEvent is raised, so its handlers
            // see the control already configured.
            this.CouponPageControl.TaxCalculator = _context.Form.TaxCalculator;
            if (this.ShowPageEvent != null)
            {
                this.ShowPageEvent(context, EventArgs.Empty);
            }
        }

        #endregion

        public void Cleanup()
        {
            // The control is detached from the host before it is disposed, and the field is then
            // cleared so it is not used again.
            this.elementHost.Child = null;
            ((System.IDisposable)this.CouponPageControl).Dispose();
            this.CouponPageControl = null;
            _context = null;
        }

        public Domain DataSource { get; set; }
    }
}
