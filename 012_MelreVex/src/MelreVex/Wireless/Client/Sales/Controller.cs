/*
 * Runs the register's page loop. The constructor builds a page and a controller for each POSPages
 * value and initializes every controller with one shared Context. ProcessPages then runs a loop on
 * a thread-pool thread. Each pass shows a page, lets its controller process it, then turns the
 * Context's NextCommand into the next page. Cleanup may run on another thread and nulls the shared
 * fields, so the loop and SetActivePage copy them into locals and stop when they find null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business.Dictionaries;
using WirelessClient;

namespace MelreVex.Wireless.Client.Sales
{
    internal class Controller
    {
        #region Internal methods
        /// <summary>
        /// Returns at once. The loop runs on a thread-pool thread, so any UI work inside it has to
        /// go through the form's Invoke.
        /// </summary>
        internal void ProcessPages()
        {
            ThreadPool.QueueUserWorkItem(state => ProcessPagesInternal());
        }

        /// <summary>
        /// Resets and drops the context first, so the page loop sees null at its next check and
        /// exits. Each entry's page is cleaned before its controller, and the controller is handed
        /// that page.
        /// </summary>
        internal void Cleanup()
        {
            _context.Reset();
            _context = null;

            _lastpagectrl = null;
            _lastpage     = null;

            _pages.Values.ForEach(p => { p.Page.Cleanup(); p.Controller.Cleanup(p.Page); } );
            _pages.Clear();
            _pages        = null;

            _pos          = null;
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Loops until Cleanup clears _context or _pages. Each pass shows pagenext, processes it
        /// and chooses the following page.
        /// </summary>
        private void ProcessPagesInternal()
        {
            // The start page is the sale chooser when the register is open and the open-register
            // page when it is not. A set InitialPage overrides both.
            POSPages pagenext = _context.Form.IsCashRegisterOpen ? POSPages.SaleChooserPage : POSPages.OpenPOSPage;
            if (_context.InitialPage.HasValue)
                pagenext = _context.InitialPage.Value;
            // Read once before the loop, so a change to this setting takes effect only on the next
            // call to ProcessPages.
            var customerRequired = (bool)Config.GetConfigurationParameter("Sales.NotAllowSellWithoutCustomer");
            var firstTimeLogon = false;
            while (true)
            {
                // Cleanup on another thread can null _context between two pages.
                var context = _context;
                if (context == null)
                    break;
                context.Page = pagenext;
                // Reset also sets Page back to SaleChooserPage. SetActivePage then writes the
                // requested page again, as long as the form handle exists.
                if (pagenext == POSPages.SaleChooserPage || pagenext == POSPages.ReturnModePage)
                    context.Reset();
                SetActivePage(pagenext);
                // The clock-in check runs only for a user with a positive OldID. It stops
                // repeating once firstTimeLogon becomes true, which happens only when the next
                // status is Empty or Out.
                if (firstTimeLogon == false
                    && WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.OldID > 0)
                {
                            // Any exception from the status lookup or from the fired actions is
                            // swallowed, so the page is still processed.
                            try
                            {
                                var empWorkTime = TransportFacade.GetEmployeeManager().ServiceOperation( eman => eman.GetLastUserStatus(ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE, WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.OldID, ApplicationClient.Instance.workingWithExternalServices.isServiceInstalledAndActivated("TIMECLOCK_APP")));
                                var nextStatus = empWorkTime.GetEmployeeStatusNext();
                                
                                if (nextStatus == EmployeeStatus.Empty || EmployeeStatus.Out == nextStatus)
                                {
                                    firstTimeLogon = true;
                            
                                // When clock-in is forced and the last login was before today, or
                                // the record is flagged IsRemove, the ClockInOut action is fired
                                // on the UI thread through Invoke.
                                if ( (bool)Config.GetConfigurationParameter("Administration.IsForceClockIn"))
                                {
                                        if ((empWorkTime.LoginDateTime.ToLocalTime() < DateTime.Today.ToLocalTime()) || empWorkTime.IsRemove)
                                        {
                                            EventHandler action = (s, ea) => ActionManager.Instance.FireAction("ClockInOut");
                                            Context.Form.Invoke(action);
                                        }
                                    }
                                }
                                else if (empWorkTime.IsEmpty == false
                                        && (bool)Config.GetConfigurationParameter("Administration.IsForceClockIn")
                                        && empWorkTime.IsRemove)
                                {
                                    // This lambda fires ClockInOut twice in a row. In this branch
                                    // firstTimeLogon stays false, so the same check runs again on
                                    // the next pass.
                                    EventHandler action = (s, ea) =>
                                    {
                                        var actionManager = ActionManager.Instance;
                                        actionManager.FireAction("ClockInOut");
                                        actionManager.FireAction("ClockInOut");
                                    };
                                    Context.Form.Invoke(action);
                                }
                            }
                            catch {}
                                
                }

                // After ProcessPage returns, the loop reads context.NextCommand to choose the next
                // page.
                var pages = _pages;
                if (pages != null)
                    pages[pagenext].Controller.ProcessPage();

                // Read again because Cleanup may have run while the page was being processed.
                context = _context;
                if (_pages == null || context == null)
                    break;     // We are done and context is disposed

                // A null handler falls through to MainPOSPage. For example, AcceptPayment with a
                // customer set goes to the main page, and without one goes to the customer
                // chooser. QuickSale with no customer goes to the chooser only when
                // Sales.NotAllowSellWithoutCustomer is true. ShowCustomerSelector issued from the
                // chooser itself goes to the main page, not back to the chooser. A null
                // NextCommand matches no case and also leads to the main page.
                POSPages? handler = null;
                switch (context.NextCommand)
                {
                    case Commands.ShowClosePOS:
                    case Commands.GoToPOS:
                    case Commands.ShowMainScreen:
                    case Commands.Misc:
                    case Commands.Lookup:
                    case Commands.Help:
                    case Commands.CustomerSale:                                 break;
                    case Commands.ShowCustomerSelector:
                    case Commands.ActivationSale:
                    case Commands.TradeIn:  if (pagenext != POSPages.CustomerChoosePage) handler = POSPages.CustomerChoosePage; break;

                    case Commands.ShowOpenPOS:              handler = POSPages.OpenPOSPage; break;
                    case Commands.Sale:                     handler = POSPages.SaleChooserPage; break;
                    case Commands.Return:                   handler = POSPages.ReturnModePage; break;
                    case Commands.ShowCoupons:              handler = POSPages.CouponChoosePage; break;
                    case Commands.AcceptPayment:
                    case Commands.IssueRefund:              if (context.Customer == null) handler = POSPages.CustomerChoosePage; break;
                    case Commands.QuickSale:
                    case Commands.QuickSaleProductManager:  if (context.Customer == null && customerRequired) handler = POSPages.CustomerChoosePage; break;

                }
                pagenext = handler.HasValue ? handler.Value : POSPages.MainPOSPage;
            }
        }
        #endregion

        #region Get/Set management
        static readonly object _sync = new object();

        Dictionary<POSPages, ControllerEntity> _pages;
        IPageController _lastpagectrl;
        IPageControl    _lastpage;
        
        ICashRegisterFormPager _pos;
        #endregion

        public bool IsInitialized { get; set; }

        /// <summary>
        /// Returns early, without showing the page, if any shared field is already null or the form
        /// handle has not been created yet.
        /// </summary>
        private void SetActivePage(POSPages page)
        {

            // Locals keep a field that Cleanup nulls between a check and its use from being read
            // as null.
            var context = _context;
            var pages   = _pages;
            var pos     = _pos;
            if (context == null || pages == null || pos == null) return;
            if (!context.Form.IsHandleCreated) return;

            context.Page = page;

            // These checks are repeated after each outside call, because Activate and the form's
            // SetActivePage give Cleanup time to run.
            if (_context == null || _pages == null || _pos == null) return;
            // The new page is activated and shown before the previous page is deactivated. On the
            // first call there is no previous page, so no Deactivate happens.
            pages[page].Controller.Activate(pages[page].Page);

            if (_context == null || _pages == null || _pos == null) return;
            pos.SetActivePage( pages[page].Page as System.Windows.Forms.UserControl );

            if (_context == null || _pages == null || _pos == null) return;
            var lastpagectrl = _lastpagectrl;
            var lastpage     = _lastpage;
            if (lastpagectrl != null && lastpage != null)
                lastpagectrl.Deactivate(lastpage);
            // Recorded last, so the next call deactivates this page.
            _lastpage     = pages[page].Page;
            _lastpagectrl = pages[page].Controller;
        }

        internal IPageControl LastPageControl { get { return _lastpage; }  }
        #region Constructors
        /// <summary>
        /// Throws ArgumentNullException for a null pager. Form is the pager cast to
        /// CashRegisterForm.
        /// </summary>
        internal Controller(ICashRegisterFormPager pos)
        {
            if (pos == null)
                throw new ArgumentNullException();

            _pos = pos;

            _context = new Context();
            _context.Form = _pos as CashRegisterForm;
            _context.Controller = this;

            _pages = new Dictionary<POSPages, ControllerEntity>();
            _pages.Add(POSPages.OpenPOSPage,        new ControllerEntity(PageFactory.CreatePage(typeof(OpenPOSPaintPage)),        new OpenPOSController()));
            _pages.Add(POSPages.SaleChooserPage,    new ControllerEntity(PageFactory.CreatePage(typeof(SaleChooserPaintPage)),    new SaleChooserController()));
            _pages.Add(POSPages.ReturnModePage,     new ControllerEntity(PageFactory.CreatePage(typeof(ReturnChooserPaintPage)),  new ReturnChooserController()));
            _pages.Add(POSPages.CustomerChoosePage, new ControllerEntity(PageFactory.CreatePage(typeof(CustomerChooserPaintPage)), new CustomerChooserController()));
            // The main page reuses the form's existing midpanel instead of a page built by
            // PageFactory.
            _pages.Add(POSPages.MainPOSPage,        new ControllerEntity(_context.Form.midpanel,                                  new MainPageController()));
            try
            {
                AddCouponPage();
            }
            catch (TypeLoadException)
            {
                // The coupon page hosts a WPF control; where WPF is missing the register runs without it.
            }

            // Runs after every page is added, so the coupon controller is initialized only when
            // its page loaded. IsInitialized becomes true only after this step.
            foreach (var page in _pages.Values)
                page.Controller.Initialize(_context);

            IsInitialized = true;
        }

        /// <summary>
        /// NoInlining keeps the coupon page types inside their own method. A type that fails to
        /// load then raises TypeLoadException when this method is compiled, and the constructor's
        /// catch can handle it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddCouponPage()
        {
            _pages.Add(POSPages.CouponChoosePage,   new ControllerEntity(PageFactory.CreatePage(typeof(CouponChooserPaintPage)),  new CouponChooserController()));
        }
        #endregion

        #region Properties

        public Context Context{ get { return _context; }}
        Context _context;

        public Dictionary<POSPages, ControllerEntity> Pages { get { return _pages; } }

        #endregion
    }
}
