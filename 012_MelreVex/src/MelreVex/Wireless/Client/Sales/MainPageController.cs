/*
 * Drives the main sales page. Initialize maps each Commands value to a click handler on the shared
 * form, and Activate wires the page's events and prepares an AutoResetEvent. ProcessPage runs any
 * pending command, then blocks on that event. Page events either set Context.NextCommand and
 * dispatch at once through ProcessComponent, or set it and signal the event so the blocked
 * ProcessPage returns to its caller. ProcessComponent logs the click on a background thread, runs
 * the handler on the form's thread through Invoke, and then resets the context. Cleanup signals
 * and disposes the event under a lock that IsContextAlive also takes.
 */
using ValnoLia.Client.Interfaces;
using static MelreVex.Wireless.Client.TransportFacade;
using MelreVex.Wireless.Service.Facade.Interfaces;
using ValnoLia.Service.Contract;
using ValnoLia.Client.CreditChecks;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using WirelessClient;
using ValnoLia.Documents.UI;

namespace MelreVex.Wireless.Client.Sales
{
    internal class MainPageController : IPageController
    {
        /// <summary>
        /// Permission signature used twice for manual activation. It is checked first through
        /// ClientPermissionManager for the logged-in user, then through the security service for
        /// the user returned by a new OIDC sign-in.
        /// </summary>
        public const string ManualActivationPermissionSignature = "M010A002F034";

        /// <summary>
        /// Static, so every controller instance shares one lock. It keeps IsContextAlive from
        /// reading fields while Cleanup is nulling them.
        /// </summary>
        static readonly object _syncRoot = new object();

        /// <summary>
        /// Command-to-handler table built in Initialize. Commands without an entry, such as Sale
        /// and ShowCoupons, run no handler but still reset the context in ProcessComponent.
        /// </summary>
        private Dictionary<Commands, EventHandler> _command2delegate;
        /// <summary>
        /// Blocks ProcessPage between commands. It is set by the start-over and tender handlers and
        /// by Cleanup, and it is null until the first Activate and again after Cleanup.
        /// </summary>
        private AutoResetEvent _event;
        private Context _context;

        #region IPageController Members

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so each command may appear only once. Calling
        /// Initialize again builds a fresh table.
        /// </summary>
        void IPageController.Initialize(Context context)
        {
            _context = context;

            _command2delegate = new Dictionary<Commands, EventHandler>();
            _command2delegate.Add(Commands.ActivationSale, _context.Form.btnAddActivation_Click);
            _command2delegate.Add(Commands.EPin, _context.Form.btnEddEPin_Click);
            _command2delegate.Add(Commands.PreCash, _context.Form.btnPreCash_Click);
            _command2delegate.Add(Commands.PublicMobilActivation, _context.Form.btnSELTAVOActivation_Click);
            _command2delegate.Add(Commands.RalbeLiaBillPayment, _context.Form.btnSELTAVO_Click);
            _command2delegate.Add(Commands.AlreRen, _context.Form.btnAlreren_Click);
            _command2delegate.Add(Commands.TIO, _context.Form.btnTIO_Click);
            _command2delegate.Add(Commands.TradeIn, _context.Form.btnTradeIn_Click);
            _command2delegate.Add(Commands.CardAuthorization, _context.Form.btnCardAuthorizat_Click);
            _command2delegate.Add(Commands.SimplyReturn, _context.Form.miNewReturnSimply_Click);
            _command2delegate.Add(Commands.FRU, _context.Form.ButtonFRU_Pressed);
            _command2delegate.Add(Commands.ESNExchange, _context.Form.ButtonEsnExchange_Pressed);
            _command2delegate.Add(Commands.ReceiptReturn, _context.Form.miNewReturn_Click);
            _command2delegate.Add(Commands.CreditCheck, Page_CreditCheckPressed);
            _command2delegate.Add(Commands.AcceptPayment, _context.Form.ShowPayment_Clicked);
            _command2delegate.Add(Commands.IssueRefund, _context.Form.ShowRefund_Clicked);
            _command2delegate.Add(Commands.QuickSale, QuickSale_Start);
            _command2delegate.Add(Commands.QuickSaleProductManager, QuickSaleProductManager_Start);
            _command2delegate.Add(Commands.ExternalService, _context.Form.ExtService_Click);
        }

        /// <summary>
        /// Throws ArgumentException for any page that is not an IMainPage. The event is created on
        /// the first activation and reset on later ones, so a Set left over from an earlier
        /// activation cannot release the next ProcessPage wait.
        /// </summary>
        void IPageController.Activate(IPageControl page)
        {
            var form = page as IMainPage;

            if (!(page is IMainPage))
                throw new ArgumentException();

            form.StartOverButtonPressed += Page_StartOverButtonPressed;
            form.ProcessCommandEvent += Page_ProcessCommandEvent;
            form.SaleButtonPressed += Page_SaleButtonPressed;
            form.ReturnButtonPressed += Page_ReturnButtonPressed;
            form.ProcessCreditCheckEvent += Page_ProcessCreditCheckEvent;
            form.SwitchToPOSEvent += Page_SwitchToPOSEvent;
            form.PressTender += Page_TenderPressEvent;
            form.OnActivatePage();

            if (_event == null)
                _event = new AutoResetEvent(false);
            else
                _event.Reset();
        }

        /// <summary>
        /// Removes exactly the handlers Activate added. Each Activate adds them again, so Activate
        /// and Deactivate calls must be paired.
        /// </summary>
        void IPageController.Deactivate(IPageControl page)
        {
            var form = page as IMainPage;

            if (!(page is IMainPage))
                throw new ArgumentException();

            form.StartOverButtonPressed -= Page_StartOverButtonPressed;
            form.ProcessCommandEvent -= Page_ProcessCommandEvent;
            form.SaleButtonPressed -= Page_SaleButtonPressed;
            form.ReturnButtonPressed -= Page_ReturnButtonPressed;
            form.ProcessCreditCheckEvent -= Page_ProcessCreditCheckEvent;
            form.SwitchToPOSEvent -= Page_SwitchToPOSEvent;
            form.PressTender -= Page_TenderPressEvent;
            form.OnDeactivatePage();
        }

        /// <summary>
        /// Called by the page loop. It runs the pending command, then waits until a handler or
        /// Cleanup sets the event. When the context is not alive, it returns at once without
        /// waiting.
        /// </summary>
        void IPageController.ProcessPage()
        {
            if (IsContextAlive)
            {
                ProcessComponent();

                if (_event != null)
                    _event.WaitOne();
            }
        }

        /// <summary>
        /// Does nothing when NextCommand is null. Invoke is synchronous, so this method returns
        /// only after the handler has run on the form's thread; when already on that thread, the
        /// delegate runs inline.
        /// </summary>
        public void ProcessComponent()
        {
            if (_context.NextCommand != null)
            {
                try
                {
                    string external = null;

                    // Only the ExternalService command reports which service was chosen, taken
                    // from Tag. Every other command reports just its name.
                    if(_context.NextCommand.Value == Commands.ExternalService && _context.Tag != null)
                    {
                        external = _context.Tag.ToString();
                    }

                    TrackClickEvent(_context.NextCommand.Value.ToString(), external);

                    _context.Form.Invoke(new MethodInvoker(() =>
                    {
                        // Handler errors are reported here, inside the UI delegate. The outer
                        // catch covers failures of Invoke itself and of starting the tracking
                        // call.
                        try
                        {
                            // Pushes the context's customer into the form and its customer slip
                            // before the handler runs, so the handler sees the current customer.
                            if (_context.Customer != null)
                            {
                                _context.Form.Customer = _context.Customer;
                                _context.Form._customerPanel.Slip.etb_Customer.SelectedObject = _context.Customer;
                            }

                            EventHandler eventHandler = null;

                            if (_command2delegate.TryGetValue(_context.NextCommand.Value, out eventHandler))
                                eventHandler(null, null);

                            // A handler may close or hide the form. In that case the context is
                            // left untouched and the delegate returns.
                            if (!IsContextAlive)
                            {
                                return;
                            }

                            // NextCommand is read after the handler has run, so a command the
                            // handler stored there is the one checked. After Reset, NextCommand is
                            // set back to Sale when that command was Sale, which keeps Sale
                            // pending for the next pass.
                            var command = _context.NextCommand;
                            _context.Reset();

                            if (command != null && command.Value == Commands.Sale)
                                _context.NextCommand = Commands.Sale;
                        }
                        catch (System.SystemException ex)
                        {
                            WorkspaceCore.HandleException(ex);
                        }
                        catch (Exception ex)
                        {
                            WorkspaceCore.HandleException(ex);
                        }
                    }));
                }
                catch (System.SystemException ex)
                {
                    WorkspaceCore.HandleException(ex);
                }
                catch (Exception ex)
                {
                    WorkspaceCore.HandleException(ex);
                }
            }
        }

        /// <summary>
        /// True only while the controller is activated and the form exists, has a handle, is not
        /// disposed and is visible. Hiding the form is enough to stop ProcessPage from running or
        /// waiting.
        /// </summary>
        public bool IsContextAlive
        {
            get
            {
                lock (_syncRoot)
                {
                    return _event != null &&
                        _context != null &&
                        _context.Form != null &&
                        !_context.Form.IsDisposed &&
                        _context.Form.IsHandleCreated &&
                        _context.Form.Visible;
                }
            }
        }
        /// <summary>
        /// Set is called before Dispose so that a ProcessPage blocked in WaitOne is released. The
        /// fields are then nulled, which makes IsContextAlive false and stops the loop.
        /// </summary>
        void IPageController.Cleanup(IPageControl page)
        {
            lock (_syncRoot)
            {
                (this as IPageController).Deactivate(page);

                if (_event != null)
                {
                    _event.Set();
                    _event.Dispose();
                }

                _command2delegate.Clear();
                _command2delegate = null;
                _context = null;
                _event = null;
            }
        }

        #endregion

        /// <summary>
        /// Tag carries the quick-sale argument. The as-string cast yields null when Tag is not a
        /// string, whereas QuickSaleProductManager_Start passes Tag unconverted.
        /// </summary>
        private void QuickSale_Start(object sender, EventArgs e)
        {
            _context.Form.QuickSale_Start(_context.Tag as string, EventArgs.Empty);
        }

        private void QuickSaleProductManager_Start(object sender, EventArgs e)
        {
            _context.Form.QuickSaleProductManager_Start(_context.Tag, EventArgs.Empty);
        }

        private void Page_ReturnButtonPressed(object sender, EventArgs e)
        {
        }

        private void Page_SaleButtonPressed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// sender is the Commands value boxed by MainPage.ProcessCommand. For ActivationSale, when
        /// the logged-in user's access to the manual-activation signature is anything but NONE, a
        /// new OIDC sign-in is required. A null username stops the command. A failed server
        /// permission check for that username shows an access-denied message and stops it.
        /// Otherwise the command is dispatched at once, without signalling _event.
        /// </summary>
        private void Page_ProcessCommandEvent(object sender, EventArgs e)
        {
            if ((Commands)sender == Commands.ActivationSale && ClientPermissionManager.Instance.IsAccessAllowed(
                    ApplicationClient.Instance.cltCommunicationManager.UserName, 
                    ApplicationClient.GetCurrentStoreIdentity(), 
                    ManualActivationPermissionSignature) != wscommon.Accessible.NONE)
            {
                var oidcClient = SimpleInjectorContainer.Instance.GetInstance<IOidcClient>();
                var username = oidcClient.Authenticate(null);

                if (username == null)
                    return;

                var checkResult = TransportFacade.SequrityManager.ServiceOperation((ISecurityManager o) => o.CheckUserPermission(username, ApplicationClient.GetCurrentStoreIdentity(), ManualActivationPermissionSignature));

                if(!checkResult)
                {
                    MessageBoxEx.ShowAccessDeniedException();

                    return;
                }
            }

            _context.NextCommand = (Commands)sender;

            ProcessComponent();
        }

        /// <summary>
        /// Signals the event so the waiting ProcessPage returns and the page loop can act on Sale.
        /// </summary>
        private void Page_StartOverButtonPressed(object sender, EventArgs e)
        {
            _context.NextCommand = Commands.Sale;
            _event.Set();
        }

        /// <summary>
        /// Tag holds the id as text, written by Page_ProcessCreditCheckEvent: for id 42 the Tag is
        /// "42", and int.Parse gives 42 back. A non-string Tag becomes null and int.Parse throws,
        /// and ProcessComponent's catch reports the error.
        /// </summary>
        private void Page_CreditCheckPressed(object sender, EventArgs e)
        {
            CreditCheckComponent.OpenCheckSiteById(int.Parse(_context.Tag as string), _context.Form);
        }

        /// <summary>
        /// Unboxes the id from sender, stores it in Tag as text, and dispatches CreditCheck at
        /// once. The command table routes that to Page_CreditCheckPressed.
        /// </summary>
        private void Page_ProcessCreditCheckEvent(object sender, EventArgs e)
        {
            var id = (int)sender;
            _context.Tag = id.ToString();
            _context.NextCommand = Commands.CreditCheck;
            ProcessComponent();
        }

        private void Page_SwitchToPOSEvent(object sender, EventArgs e)
        {
            (_context.Controller.Pages[POSPages.SaleChooserPage].Controller as ISaleChooser).GoToPOS();
        }

        /// <summary>
        /// Queues ShowCoupons and releases ProcessPage. ShowCoupons has no entry in the command
        /// table, so ProcessComponent does not run it here.
        /// </summary>
        private void Page_TenderPressEvent(object sender, EventArgs e)
        {
            _context.NextCommand = Commands.ShowCoupons;
            _event.Set();
        }

        /// <summary>
        /// Each call starts its own thread, so the service round trip never delays the UI dispatch.
        /// Any failure is only written to the log.
        /// </summary>
        private void TrackClickEvent(string name, string externalService = null)
        {
            new System.Threading.Thread(() =>
            {
                try
                {
                    WirelessSystemDomain.CurrentWirelessDomain.SessionManager.
                        GetWirelessSvcClient<IServiceFacade>().ServiceOperation(c =>
                    {
                        c.TrackClickEvent(name, externalService);
                    });
                }
                catch (Exception ex)
                {
                    ApplicationClient.WriteExceptionToLog(ex);
                }

            }).Start();
        }
    }
}
