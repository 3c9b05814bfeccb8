/*
 * Turns the return-chooser page's button events into the next command stored on the shared
 * context. Activate attaches eight handlers, gives the page the context, shows it, and then
 * creates or resets the auto-reset event. ProcessPage blocks until a handler stores a command and
 * sets that event. Every handler signals unconditionally except close-register, which signals only
 * once the register reports closed. Deactivate detaches the same eight handlers, and Cleanup also
 * drops the context.
 */
using System;
using System.Threading;

namespace MelreVex.Wireless.Client.Sales
{
    /// <summary>
    /// Reprezinta comenzile primite de la ReturnChooserPage
    /// </summary>
    internal class ReturnChooserController : IPageController
    {
        private POSPages _next;
        private AutoResetEvent _event;
        private Context _context;

        #region IPageController Members

        void IPageController.Initialize(Context context)
        {
            _context = context;
        }

        void IPageController.Activate(IPageControl page)
        {
            IReturnChooser returnChooser = page as IReturnChooser;
            // A null page or one not implementing IReturnChooser throws before any handler is
            // attached.
            if (returnChooser == null)
                throw new ArgumentException();
            returnChooser.ESNExchangeButtonPressed += Page_ESNExchangeButtonPressed;
            returnChooser.FRUButtonPressed += Page_FRUButtonPressed;
            returnChooser.ReturnReceiptButtonPressed += Page_ReturnReceiptButtonPressed;
            returnChooser.ReturnSimplyButtonPressed += Page_ReturnSimplyButtonPressed;
            returnChooser.StartOverButtonPressed += Page_StartOverButtonPressed;
            returnChooser.GoToSales += Page_GoToSales;
            returnChooser.ProcessCommand += Page_ProcessCommand;
            returnChooser.ClosePosPressed += Page_ClosePosPressed;
            returnChooser.SetContext(_context);
            returnChooser.OnShowPage(_context);
            // Created on first activation and reset afterwards, clearing any signal left from an
            // earlier showing so the wait below blocks until a new button press.
            if (_event == null)
                _event = new AutoResetEvent(false);
            else
                _event.Reset();
        }

        void IPageController.Deactivate(IPageControl page)
        {
            IReturnChooser returnChooser = page as IReturnChooser;
            if (returnChooser == null)
                throw new ArgumentException();
            returnChooser.ESNExchangeButtonPressed -= Page_ESNExchangeButtonPressed;
            returnChooser.FRUButtonPressed -= Page_FRUButtonPressed;
            returnChooser.ReturnReceiptButtonPressed -= Page_ReturnReceiptButtonPressed;
            returnChooser.ReturnSimplyButtonPressed -= Page_ReturnSimplyButtonPressed;
            returnChooser.StartOverButtonPressed -= Page_StartOverButtonPressed;
            returnChooser.ProcessCommand -= Page_ProcessCommand;
            returnChooser.GoToSales -= Page_GoToSales;
            returnChooser.ClosePosPressed -= Page_ClosePosPressed;
        }

        void IPageController.ProcessPage()
        {
            // Returns once one handler has set NextCommand; the auto-reset event lets exactly this
            // one wait through and then closes again.
            _event.WaitOne();
        }

        void IPageController.Cleanup(IPageControl page)
        {
            ((IPageController)this).Deactivate(page);
            // The handlers are detached first, so none can run against the cleared context.
            _context = null;
        }
        #endregion

        #region Page's eventHandlers
        private void Page_StartOverButtonPressed(object sender, EventArgs e)
        {
            // Start-over and go-to-sales both lead to the same Sale command.
            _context.NextCommand = Commands.Sale;
            _event.Set();
        }

        private void Page_ReturnSimplyButtonPressed(object sender, EventArgs e)
        {
            _context.NextCommand = Commands.SimplyReturn;
            // Only the simple return clears the mandatory-customer flag; the other handlers leave
            // it as it was.
            _context.IsCustomerMandatory = false;
            _event.Set();
        }

        private void Page_ReturnReceiptButtonPressed(object sender, EventArgs e)
        {
            _context.NextCommand = Commands.ReceiptReturn;
            _event.Set();
        }

        private void Page_FRUButtonPressed(object sender, EventArgs e)
        {
            _context.NextCommand = Commands.FRU;
            _event.Set();
        }
        private void Page_ESNExchangeButtonPressed(object sender, EventArgs e)
        {
            _context.NextCommand = Commands.ESNExchange;
            _event.Set();
        }

        private void Page_GoToSales(object sender, EventArgs e)
        {
            _context.NextCommand = Commands.Sale;
            _event.Set();
        }

        private void Page_ProcessCommand(object sender, EventArgs e)
        {
            // The sender carries the command value itself rather than the page; a sender that
            // cannot be unboxed to Commands throws before NextCommand changes or the wait is
            // released.
            Commands command = (Commands)sender;
            _context.NextCommand = command;
            _event.Set();
        }

        private void Page_ClosePosPressed(object sender, EventArgs e)
        {
            _context.Form.CloseCash();

            // daca nu a putut inchide kiosk, raman aici
            if (_context.Form.IsCashRegisterOpen)
                return;

            // A successful close leads to ShowOpenPOS instead of a sale or return command.
            _context.NextCommand = Commands.ShowOpenPOS;
            _event.Set();
        }
        #endregion
    }
}
