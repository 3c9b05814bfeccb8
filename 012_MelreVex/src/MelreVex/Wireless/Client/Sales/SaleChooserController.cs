/*
 * Runs a sale-type chooser page: the caller blocks in ProcessPage on an auto-reset event until one
 * of the page's button handlers records the next command in the shared context and signals the
 * event. Initialize stores the context, which must happen before Activate, because Activate passes
 * it to the page and the handlers write to it. Activate subscribes a handler to each page event
 * and creates or resets the event, and Deactivate removes those subscriptions. Cleanup
 * deactivates, disposes the event and drops the context. GoToPOS lets outside code force the POS
 * command.
 */
using System;
using System.Threading;
using System.Windows.Forms;


using WirelessClient;

using wscommon;

using static MelreVex.Wireless.Client.TransportFacade;

using ValnoLia.Client.Interfaces;

namespace MelreVex.Wireless.Client.Sales
{
	internal class SaleChooserController : IPageController
	{
		/// <summary>
		/// Permission signature used both for the local access check and for the server-side check
		/// after a fresh login.
		/// </summary>
		public const string ManualActivationPermissionSignature = "M010A002F034";

		/// <summary>
		/// Auto-reset, so each Set releases one WaitOne and then clears itself; it is null before
		/// the first Activate and after Cleanup.
		/// </summary>
		AutoResetEvent _event;
		Context _context;

		void IPageController.Initialize( Context context )
		{
			_context = context;
		}

		void IPageController.Activate( IPageControl page )
		{
			// A page that is not an ISaleChooser throws ArgumentException before any handler is
			// attached.
			ISaleChooser control = page as ISaleChooser;
			if ( !( page is ISaleChooser ) )
				throw new ArgumentException();

			control.ActivationSalePressed += Page_ActivationSalePressed;
			control.CreditChecksPressed += Page_CreditChecksPressed;
			control.CustomerSalePressed += Page_CustomerSalePressed;
			control.PMActivationPressed += Page_PMActivationPressed;
			control.PMPressed += Page_PMPressed;
			control.ExtServicePressed += Page_ExtServicePressed;
			control.StartOverButtonPressed += Page_StartOverButtonPressed;
			control.TIOPressed += Page_TIOPressed;
			control.TradeInPressed += Page_TradeInPressed;
			control.EPinsPressed += Page_EPinsPressed;
			control.ClosePosPressed += Page_ClosePosPressed;
			control.ProcessCommand += Page_ProcessCommand;
			control.GoToSalesCommand += Page_GoToSalesCommand;
			control.QuickSaleCommand += Page_QuickSaleCommand;
			control.QuickSaleProductManagerCommand += Page_QuickSaleProductManagerCommand;
			control.CardAuthorizationPressed += Page_CardAuthorizationPressed;

			control.SetContext( _context );
			control.OnActivatePage( _context );

			// The event is reused across activations; Reset discards a signal left over from an
			// earlier visit so ProcessPage does not return at once.
			if ( _event == null )
				_event = new AutoResetEvent( false );
			else
				_event.Reset();
		}

		void IPageController.Deactivate( IPageControl page )
		{
			ISaleChooser control = page as ISaleChooser;
			if ( !( page is ISaleChooser ) )
				throw new ArgumentException();

			// The page is notified before the handlers are detached, so it can still raise events
			// during its own deactivation.
			control.OnDeactivatePage( _context );

			control.ActivationSalePressed -= Page_ActivationSalePressed;
			control.CreditChecksPressed -= Page_CreditChecksPressed;
			control.CustomerSalePressed -= Page_CustomerSalePressed;
			control.PMActivationPressed -= Page_PMActivationPressed;
			control.PMPressed -= Page_PMPressed;
			control.ExtServicePressed -= Page_ExtServicePressed;
			control.StartOverButtonPressed -= Page_StartOverButtonPressed;
			control.TIOPressed -= Page_TIOPressed;
			control.TradeInPressed -= Page_TradeInPressed;
			control.EPinsPressed -= Page_EPinsPressed;
			control.ClosePosPressed -= Page_ClosePosPressed;
			control.ProcessCommand -= Page_ProcessCommand;
			control.GoToSalesCommand -= Page_GoToSalesCommand;
			control.QuickSaleCommand -= Page_QuickSaleCommand;
			control.CardAuthorizationPressed -= Page_CardAuthorizationPressed;
			control.QuickSaleProductManagerCommand -= Page_QuickSaleProductManagerCommand;
		}

		void IPageController.ProcessPage()
		{
			// Returns only after a handler or GoToPOS calls Set; NextCommand has already been
			// written by then.
			_event.WaitOne();
		}

		void IPageController.Cleanup( IPageControl page )
		{
			( ( IPageController )this ).Deactivate( page );

			if ( _event != null )
				_event.Dispose();
			_event = null;
			_context = null;
		}

		public void GoToPOS()
		{
			_context.NextCommand = Commands.GoToPOS;

			// NextCommand is stored first, then this polls every 100 ms, pumping window messages,
			// until Activate has created the event, so the signal is not lost.
			while ( _event == null )
			{
				// ждем инициализации события. см код MainController
				System.Threading.Thread.Sleep( 100 );
				Application.DoEvents();
			}

			_event.Set();
		}

		#region EventHandlers

		/// <summary>
		/// Sets no command, so ProcessPage returns with whatever NextCommand the context already
		/// holds.
		/// </summary>
		private void Page_StartOverButtonPressed( object sender, EventArgs e )
		{
			_event.Set();
		}

		private void Page_CustomerSalePressed( object sender, EventArgs e )
		{
			_context.NextCommand = Commands.ShowCustomerSelector;
			_context.IsCustomerMandatory = false;

			_event.Set();
		}

		private void Page_TradeInPressed( object sender, EventArgs e )
		{
			_context.NextCommand = Commands.TradeIn;
			_context.IsCustomerMandatory = false;

			_event.Set();
		}

		private void Page_CardAuthorizationPressed( object sender, EventArgs e )
		{
			_context.NextCommand = Commands.CardAuthorization;
			_context.IsCustomerMandatory = false;

			_event.Set();
		}
		
		private void Page_TIOPressed( object sender, EventArgs e )
		{
			_context.NextCommand = Commands.TIO;
			_event.Set();
		}

		private void Page_ExtServicePressed( object sender, EventArgs e )
		{
			// извлекаем тэг, в котором лежит код пос-терминала
			_context.Tag = Convert.ToString( sender );

			_context.NextCommand = Commands.ExternalService;
			_event.Set();
		}

		private void Page_PMPressed( object sender, EventArgs e )
		{
			_context.NextCommand = Commands.RalbeLiaBillPayment;
			_event.Set();
		}

		private void Page_PMActivationPressed( object sender, EventArgs e )
		{
			_context.NextCommand = Commands.PublicMobilActivation;
			_event.Set();
		}

		private void Page_CreditChecksPressed( object sender, EventArgs e )
		{
			_context.NextCommand = Commands.CreditCheck;
			// A direct cast, so a sender that is not a string throws InvalidCastException.
			_context.Tag = ( string )sender;
			_event.Set();
		}

		private void Page_ActivationSalePressed( object sender, EventArgs e )
		{
			// Проверим наличие у текущего пользователя прав на ручную активацию
			Accessible res = ClientPermissionManager.Instance.IsAccessAllowed(
				ApplicationClient.Instance.cltCommunicationManager.UserName,
				ApplicationClient.GetCurrentStoreIdentity(),
				ManualActivationPermissionSignature );

			// If the current user lacks the right, another user must log in and hold the
			// permission on the server. A cancelled login or a refusal returns without setting a
			// command or signalling, which keeps the chooser open.
			if ( res != Accessible.Allowed )
			{
				var oidcClient = SimpleInjectorContainer.Instance.GetInstance<IOidcClient>();
				var username = oidcClient.Authenticate( ( Form )null, default( LoginChoice ) );
				if ( username == null )
					return;

				if ( !SequrityManager.ServiceOperation( o => o.CheckUserPermission( username, ApplicationClient.GetCurrentStoreIdentity(), ManualActivationPermissionSignature ), null ) )
				{
					MessageBoxEx.ShowAccessDeniedException();
					return;
				}
			}

			_context.NextCommand = Commands.ActivationSale;
			// Only this path makes a customer mandatory; customer sale, trade-in and card
			// authorization clear the flag.
			_context.IsCustomerMandatory = true;
			_event.Set();
		}

		private void Page_EPinsPressed( object sender, EventArgs e )
		{
			_context.NextCommand = Commands.EPin;
			_event.Set();
		}

		private void Page_ClosePosPressed( object sender, EventArgs e )
		{
			// CloseCash may fail; the register state is read afterwards rather than trusting the
			// call.
			_context.Form.CloseCash();

			// если кассу закрыть не вышло,остаемся в ЭПОСе
			if ( _context.Form.IsCashRegisterOpen )
				return;

			_context.NextCommand = Commands.ShowOpenPOS;
			_event.Set();
		}

		private void Page_ProcessCommand( object sender, EventArgs e )
		{
			// Sender must be a boxed Commands value; any other type throws when unboxed.
			Commands command = ( Commands )sender;
			_context.NextCommand = command;
			_event.Set();
		}

		private void Page_GoToSalesCommand( object sender, EventArgs e )
		{
			// The sales shortcut maps to the Return command.
			_context.NextCommand = Commands.Return;
			_event.Set();
		}

		private void Page_QuickSaleCommand( object sender, EventArgs e )
		{
			_context.NextCommand = Commands.QuickSale;
			_event.Set();
		}

		private void Page_QuickSaleProductManagerCommand( object sender, EventArgs e )
		{
			_context.NextCommand = Commands.QuickSaleProductManager;
			_event.Set();
		}

		#endregion
	}
}
