/*
 * Runs the coupon chooser page during a sale. Activate hooks the page's two button events, shows
 * the page and fills its data source. ProcessPage then blocks the calling thread until one of
 * those buttons signals the shared event. Each button handler writes the next command into the
 * shared Context before it signals, so the caller can read NextCommand once ProcessPage returns.
 * Cleanup unhooks the handlers through Deactivate and drops the context, so Initialize must run
 * again before another Activate.
 */
using System;
using System.Linq;
using System.Threading;
using MelreVex.Wireless.Client.Sales;

namespace MelreVex.Wireless.Client.Sales
{
    internal class CouponChooserController : IPageController
    {
        private ICouponChooser _modepage;

        private AutoResetEvent _event;

        private Context _context;

        #region IController Members

        void IPageController.Initialize(Context context)
        {
            this._context = context;
        }

        void IPageController.Activate(IPageControl page)
        {

            ICouponChooser modepage = page as ICouponChooser;

            if (modepage == null)
            {
                throw new ArgumentException();
            }
            _modepage = modepage;
            _modepage.StartOverButtonPressed += new EventHandler(Page_StartOverButtonPressed);
            _modepage.TenderButtonPressed += new EventHandler(Page_TenderButtonPressed);
            modepage.OnShowPage(_context);
            // ProcessPage waits on this event, so Activate must run before it.
            // One event serves every showing of the page: it is reset here rather than replaced.
            if (_event == null)
                _event = new AutoResetEvent(false);
            else
                _event.Reset();

            try
            {
                // A failure while loading is logged and swallowed, so the page stays shown and
                // ProcessPage still waits for a button.
                LoadCouponList();
            }
            catch (Exception ex)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
            }
      }

        void IPageController.Deactivate(IPageControl page)
        {
            ICouponChooser modepage = page as ICouponChooser;

            if (modepage == null)
            {
                throw new ArgumentException();
            }
            // Removing a freshly created delegate works because delegates compare equal by target
            // and method.
            modepage.StartOverButtonPressed -= new EventHandler(Page_StartOverButtonPressed);
            modepage.TenderButtonPressed -= new EventHandler(Page_TenderButtonPressed);
        }

        void IPageController.ProcessPage()
        {
            // Blocks until a button handler calls Set; the AutoResetEvent then resets itself, so
            // each wait uses up exactly one press.
            _event.WaitOne();
        }

        void IPageController.Cleanup(IPageControl page)
        {
            IPageController pageController = this;
            pageController.Deactivate(page);
            _context = null;
        }

        #endregion

        private void Page_StartOverButtonPressed(object sender, EventArgs e)
        {
            // NextCommand is written before Set so the thread waiting in ProcessPage sees the
            // command when it wakes.
            _context.NextCommand = Commands.ShowMainScreen;
            _event.Set();
        }

        private void Page_TenderButtonPressed(object sender, EventArgs e)
        {
            _context.NextCommand = Commands.Sale;
            _event.Set();
        }

        private void LoadCouponList()
        {
            // The list is fetched using the page's current data source, then CouponLogic processes
            // it before any coupons are pruned.
            var products = CouponDBHelper.GetCouponList(_context, _modepage.DataSource);
            var logic = new CouponLogic(products);
            logic.StartProcessing();
            // WO539364 Client Side - Denied the remove of a Product and Bundle Coupon.
            products.ForEach(p =>
                {
                    // Only bundle coupons that are neither applying nor serial are removed.
                    // AllCoupons returns a new collection on each call, so RemoveCoupon can change
                    // the product's own list while this loop walks the copy.
                    p.AllCoupons.Where(c => c.IsTypeBundle && !c.IsApplying && !c.IsSerial).ForEach(c => 
                    { 
                        p.RemoveCoupon(c); 
                    });
                });
            
            // Set replaces the previous products and raises change notifications, which refreshes
            // the page control bound to this data source.
            _modepage.DataSource.Set(products);
        }

        
    }
}
