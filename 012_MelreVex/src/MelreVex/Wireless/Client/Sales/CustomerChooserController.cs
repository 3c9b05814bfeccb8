/*
 * Drives the customer-chooser page. Activate wires the page's two button events and shows it.
 * ProcessPage then blocks the calling thread on an AutoResetEvent until either handler records the
 * outcome in the shared Context and releases it. Deactivate and Cleanup unhook the handlers, and
 * Cleanup also drops the Context.
 */
using System.Threading;

namespace MelreVex.Wireless.Client.Sales
{
	internal class CustomerChooserController : IPageController
	{
		private AutoResetEvent _event = null;
		private Context _context = null;

		#region IPageController Members

		void IPageController.Initialize(Context context)
		{
			_context = context;
		}

		void IPageController.Activate(IPageControl page)
		{
			// The page must implement ICustomerChooser; any other page gets an ArgumentException
			// before any handler is attached.
			ICustomerChooser chooser = page as ICustomerChooser;
			if (chooser == null)
			{
				throw new System.ArgumentException();
			}
			chooser.SetCustomerMandatoryFlag(_context.IsCustomerMandatory);
			chooser.ContinueButtonPressed += Page_ContinueButtonPressed;
			chooser.StartOverButtonPressed += Page_StartOverButtonPressed;
			chooser.OnShowPage(_context);
			// Activate must run before ProcessPage, which waits on this event. One event serves
			// every showing of the page: it is reset here rather than replaced.
			if (_event == null)
				_event = new AutoResetEvent(false);
			else
				_event.Reset();
		}

		void IPageController.Deactivate(IPageControl page)
		{
			ICustomerChooser chooser = page as ICustomerChooser;
			if (chooser == null)
			{
				throw new System.ArgumentException();
			}
			chooser.ContinueButtonPressed -= Page_ContinueButtonPressed;
			chooser.StartOverButtonPressed -= Page_StartOverButtonPressed;
		}

		void IPageController.ProcessPage()
		{
			// If a button was already pressed, the event stays signaled, so this returns at once.
			_event.WaitOne();
		}

		void IPageController.Cleanup(IPageControl page)
		{
			(this as IPageController).Deactivate(page);
			_context = null;
		}

		#endregion

		private void Page_StartOverButtonPressed(object sender, System.EventArgs e)
		{
			_context.NextCommand = Commands.Sale;
			_event.Set();
		}

		private void Page_ContinueButtonPressed(object sender, System.EventArgs e)
		{
			// The chosen customer arrives as the event sender; a sender that is not a Customer
			// casts to null and clears Context.Customer.
			MelreVex.Wireless.Business.Dictionaries.Customer customer = sender as MelreVex.Wireless.Business.Dictionaries.Customer;
			_context.Customer = customer;
			_event.Set();
		}
	}
}
