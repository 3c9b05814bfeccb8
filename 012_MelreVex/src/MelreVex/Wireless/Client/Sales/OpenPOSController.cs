/*
 * Drives the open-register screen. Activate attaches three button handlers, creates or resets the
 * auto-reset event, refreshes the page and shows it with the shared context. ProcessPage then
 * blocks until a handler signals that event. Only the open-register handler signals it, and only
 * after the register reports open and Sale is stored as the next command. Help and lookup show
 * dialogs without releasing the wait, and Cleanup detaches the handlers before dropping the
 * context.
 */
using System;
using System.Threading;

namespace MelreVex.Wireless.Client.Sales
{
    /// <summary>
    /// Represents the page responsible to receive commands while showing the open pos window
    /// </summary>
    internal class OpenPOSController : IPageController
    {
        /// <summary>
        /// Created on first activation and reset on later ones, so a signal left from an earlier
        /// showing cannot release ProcessPage at once.
        /// </summary>
        private AutoResetEvent _event;
        private Context _context;

        #region IPageController Members

        void IPageController.Initialize(Context context)
        {
            _context = context;
        }

        void IPageController.Activate(IPageControl page)
        {
            IOpenPOSPage openPOSPage = page as IOpenPOSPage;
            // A null page or one not implementing IOpenPOSPage throws before any handler is
            // attached.
            if (openPOSPage == null)
                throw new ArgumentException();

            openPOSPage.OpenPOSButtonPressed += Page_OpenPOSButtonPressed;
            openPOSPage.LookupButtonPressed += Page_LookupButtonPressed;
            openPOSPage.HelpButtonPressed += Page_HelpButtonPressed;

            if (_event == null)
                _event = new AutoResetEvent(false);
            else
                _event.Reset();
            openPOSPage.RefreshInfo();
            openPOSPage.OnShowPage(_context);
        }

        void IPageController.Deactivate(IPageControl page)
        {
            IOpenPOSPage openPOSPage = page as IOpenPOSPage;
            if (openPOSPage == null)
                throw new ArgumentException();

            openPOSPage.OpenPOSButtonPressed -= Page_OpenPOSButtonPressed;
            openPOSPage.LookupButtonPressed -= Page_LookupButtonPressed;
            openPOSPage.HelpButtonPressed -= Page_HelpButtonPressed;
        }

        void IPageController.ProcessPage()
        {
            // The waiting thread is blocked here, so the button events must be raised on another
            // thread for this wait to end.
            _event.WaitOne();
        }

        void IPageController.Cleanup(IPageControl page)
        {
            ((IPageController)this).Deactivate(page);
            // The context is cleared only after the handlers are detached, so no handler can reach
            // a null context through this page.
            _context = null;
        }

        #endregion

        #region Page's eventHandlers
        private void Page_OpenPOSButtonPressed(object sender, EventArgs e)
        {
            _context.Form.OpenCash();

            // daca nu s-a deschis kiosk, raman aici
            if (_context.Form.IsCashRegisterOpen == false)
                return;

            _context.NextCommand = Commands.Sale;
            _event.Set();
        }

        private void Page_HelpButtonPressed(object sender, EventArgs e)
        {
            DialogsFacade.ShowHelp();
        }

        private void Page_LookupButtonPressed(object sender, EventArgs e)
        {
            DialogsFacade.ShowLookupDialog();
        }
        #endregion
    }
}
