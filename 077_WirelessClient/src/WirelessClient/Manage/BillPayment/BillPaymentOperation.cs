/*
 * Runs bill-payment server requests on thread-pool threads through delegate BeginInvoke and
 * reports results through static events. Each public method wraps a private worker that calls a
 * service obtained from TransportFacade; the worker logs any exception, calls OnServiceError and
 * returns null. A completion callback recovers the delegate from AsyncState, calls EndInvoke,
 * fires and clears the shared BillPaymentOperationFinished event, then raises that operation's own
 * finished event with the result. Subscribers therefore run on a worker thread, and a null result
 * means the call failed.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using MelreVex.Wireless.Client;
using MelreVex.Wireless.Service.Facade.Interfaces;
using MelreVex.Wireless.Business.Entities.BillPayment;
using MelreVex.Wireless.Business.Dictionaries;

namespace WirelessClient.Manage.BillPayment
{
	public class BillPaymentOperation
	{
		/// <summary>
		/// Shared by every operation. Each completion or service error swaps it to null before
		/// firing, so a handler runs at most once and must be subscribed again before the next
		/// request if it is to hear about that one.
		/// </summary>
		public static event EventHandler BillPaymentOperationFinished;

		private delegate BillerEntity AddBillerDelegate(string BillerName, string Address1
													  , string Address2, string City
													  , string State, string Zip
													  , string PrimaryPhone, string EmailAddress);
		#region FIND Customers With Payments

		/// <summary>
		/// The ref parameter carries the customer ID that the server writes back; EndInvoke hands
		/// that value to the callback.
		/// </summary>
		public delegate BillEntity[] FindCustomerWithPaymentsDelegate(Customer customer ,ref int evbeLixCustomerID);
		public static event CustomerWithPaymentsActionHandler FindCustomerWithPaymentsFinished;

		public static void FindCustomerWithPayments(Customer customer)
		{
			FindCustomerWithPaymentsDelegate findCustomerWithPaymentsCall = new FindCustomerWithPaymentsDelegate(FindCustomersWithPayments);

            AsyncCallback findCustomerWithPaymentsFinishedCall = new AsyncCallback(OnFindCustomerWithPaymentsFinished);
			// The -1 sent here is only a starting value; the callback reads the server's value
			// from EndInvoke, not from this local.
			int evbeLixCustomerID = -1;
			// The delegate instance is passed as the state object so the callback can call
			// EndInvoke on that same instance.
			findCustomerWithPaymentsCall.BeginInvoke(customer , ref evbeLixCustomerID , findCustomerWithPaymentsFinishedCall,findCustomerWithPaymentsCall);
		}

		private static BillEntity[] FindCustomersWithPayments(Customer customer , ref int evbeLixCustomerID)
		{
			try
			{
				// On exception, logging and the warning box happen on the worker thread, and null
				// is returned to the callback.
				return ((IEvbeLixService) TransportFacade.GetServerService(typeof(IEvbeLixService))).FindCustomersWithPayments(customer , ref evbeLixCustomerID);
			}
			catch(Exception ex)
			{
				ApplicationClient.WriteExceptionToLog(ex);
				OnServiceError();
			}
			
			return null;
		}

		private static void OnFindCustomerWithPaymentsFinished(IAsyncResult Result)
		{


			FindCustomerWithPaymentsDelegate Call = (FindCustomerWithPaymentsDelegate)Result.AsyncState;
			int evbeLixCustomerID = -1;
			// EndInvoke overwrites the local -1 with the value left in the ref parameter when the
			// worker finished; bills is null when the worker caught an exception.
			BillEntity[] bills = Call.EndInvoke(ref  evbeLixCustomerID,Result);	

			// Exchange reads and clears the event in one step, so only one thread fires the
			// handlers taken here. This callback passes the handler itself as sender, where the
			// other callbacks pass null.
			EventHandler finished = Interlocked.Exchange<EventHandler>(ref BillPaymentOperationFinished, null);
			if (finished != null)
				finished(finished,new EventArgs());


			// Subscribers receive the bills array and the ID from EndInvoke, wrapped together in
			// CustomerWithPaymentsActionEventArgs.
			FindCustomerWithPaymentsFinished(FindCustomerWithPaymentsFinished, new CustomerWithPaymentsActionEventArgs(bills , evbeLixCustomerID));  
		}
		#endregion

		# region FIND Biller

		private delegate BillerEntity[] FindBillersDelegate(string BillerName, string AccountNumber);

		public static event BillersActionHandler FindBillersFinished;

		public static void FindBillers(string BillerName, string AccountNumber)
		{
			FindBillersDelegate findBillersCall = new FindBillersDelegate(EvbeLixFindBillers);

			AsyncCallback findBillersFinishedCall = new AsyncCallback(OnFindBillersFinished);
			// OnFindBillersFinished casts AsyncState back to FindBillersDelegate, so the state
			// object passed here must be that delegate.
			findBillersCall.BeginInvoke(BillerName, AccountNumber, findBillersFinishedCall,findBillersCall);
		}

		private static BillerEntity[] EvbeLixFindBillers(string BillerName, string AccountNumber)
		{
			try
			{
				return ((IEvbeLixService) TransportFacade.GetServerService(typeof(IEvbeLixService))).FindBillers(BillerName, AccountNumber);
			}
			catch(Exception ex)
			{
				ApplicationClient.WriteExceptionToLog(ex);
				OnServiceError();
			}
			
			return null;
		}

		private static void OnFindBillersFinished(IAsyncResult Result)
		{


			FindBillersDelegate Call = (FindBillersDelegate)Result.AsyncState;

			BillerEntity[] billers = Call.EndInvoke(Result);

			EventHandler finished = Interlocked.Exchange<EventHandler>(ref BillPaymentOperationFinished, null);
			if (finished != null)
				finished(null,new EventArgs());


			// billers is null when EvbeLixFindBillers caught an exception.
			FindBillersFinished(null, new BillersActionEventArgs(billers));  
		}

		#endregion

		#region ADD Biller

		public static event BillerActionHandler AddBillerFinished;

		
		public static void AddBiller(string BillerName, string Address1
									 , string Address2, string City
									 ,string State, string Zip
									 , string PrimaryPhone, string EmailAddress)
		{
			AddBillerDelegate addBillerCall = new AddBillerDelegate(EvbeLixAddBiller);

			AsyncCallback addBillerFinishedCall = new AsyncCallback(OnAddBillerFinished);
			// The eight fields pass through in order to the service's AddBiller, and the created
			// BillerEntity comes back in BillerActionEventArgs.
			addBillerCall.BeginInvoke(BillerName, Address1, Address2, City, State, Zip, PrimaryPhone, EmailAddress, addBillerFinishedCall,addBillerCall);
		}

		private static BillerEntity EvbeLixAddBiller(string BillerName, string Address1
								                   , string Address2, string City
											       , string State, string Zip
											       , string PrimaryPhone, string EmailAddress)		{
			try
			{
				return ((IEvbeLixService) TransportFacade.GetServerService(typeof(IEvbeLixService))).AddBiller(BillerName, Address1, Address2, City, State, Zip, PrimaryPhone, EmailAddress);

			}
			catch(Exception ex)
			{
				ApplicationClient.WriteExceptionToLog(ex);
				OnServiceError();
			}
			
			return null;
		}

		private static void OnAddBillerFinished(IAsyncResult Result)
		{


			AddBillerDelegate Call = (AddBillerDelegate)Result.AsyncState;

			BillerEntity biller = Call.EndInvoke(Result);

			EventHandler finished = Interlocked.Exchange<EventHandler>(ref BillPaymentOperationFinished, null);
			if (finished != null)
				finished(null,new EventArgs());


			// biller is null if EvbeLixAddBiller caught an exception.
			AddBillerFinished(null, new BillerActionEventArgs(biller));  
		}

		#endregion

		#region GET PaymentReceiptInfo

		private delegate PaymentReceiptInfo GetPaymentReceiptInfoDelegate(int PaymentID
																		   ,int BillerID);

		public static event PaymentReceiptInfoActionHandler GetPaymentReceiptInfoFinished;


		/// <summary>
		/// Both IDs are passed unchanged to the bill-payment service rather than the EvbeLix
		/// service.
		/// </summary>
		public static void GetPaymentReceiptInfo(int PaymentID ,int BillerID)
		{
			GetPaymentReceiptInfoDelegate GetPaymentReceiptInfoCall = new GetPaymentReceiptInfoDelegate(GetPaymentReceiptInfoFromServer);

			AsyncCallback GetPaymentReceiptInfoFinishedCall = new AsyncCallback(OnGetPaymentReceiptInfoFinished);
			GetPaymentReceiptInfoCall.BeginInvoke(PaymentID,BillerID, GetPaymentReceiptInfoFinishedCall, GetPaymentReceiptInfoCall);
		}

		private static PaymentReceiptInfo GetPaymentReceiptInfoFromServer(int PaymentID
																		  ,int BillerID)
		{
			try
			{
				return ((IBillPaymentService) TransportFacade.GetServerService(typeof(IBillPaymentService))).GetPaymentReceiptInfo(PaymentID, BillerID);
			}
			catch(Exception ex)
			{
				ApplicationClient.WriteExceptionToLog(ex);
				OnServiceError();
			}
			
			return null;
		}

		private static void OnGetPaymentReceiptInfoFinished(IAsyncResult Result)
		{
			GetPaymentReceiptInfoDelegate Call = (GetPaymentReceiptInfoDelegate)Result.AsyncState;

			// rcpt is null if GetPaymentReceiptInfoFromServer caught an exception, and subscribers
			// then see a null ReceiptInfo.
			PaymentReceiptInfo rcpt = Call.EndInvoke(Result);

			EventHandler finished = Interlocked.Exchange<EventHandler>(ref BillPaymentOperationFinished, null);
			if (finished != null)
				finished(null,new EventArgs());


			GetPaymentReceiptInfoFinished(null, new PaymentReceiptInfoActionEventArgs(rcpt));  

		}



		#endregion

		#region GET Biller

		private delegate BillerEntity GetBillerDelegate(int BillerID);

		public static event BillerActionHandler GetBillerFinished;


		public static void GetBiller(int BillerID)
		{
			GetBillerDelegate getBillerCall = new GetBillerDelegate(EvbeLixGetBiller);

			AsyncCallback getBillerFinishedCall = new AsyncCallback(OnGetBillerFinished);
			// Uses the same pattern as the other operations: the delegate is both the async call
			// and the AsyncState read by OnGetBillerFinished.
			getBillerCall.BeginInvoke(BillerID, getBillerFinishedCall, getBillerCall);
		}

		private static BillerEntity EvbeLixGetBiller(int BillerID)
		{
			try
			{
				return ((IEvbeLixService) TransportFacade.GetServerService(typeof(IEvbeLixService))).GetBiller(BillerID);
			}
			catch(Exception ex)
			{
				ApplicationClient.WriteExceptionToLog(ex);
				OnServiceError();
			}
			
			return null;
		}

		private static void OnGetBillerFinished(IAsyncResult Result)
		{
			GetBillerDelegate Call = (GetBillerDelegate)Result.AsyncState;

			BillerEntity biller = Call.EndInvoke(Result);

			EventHandler finished = Interlocked.Exchange<EventHandler>(ref BillPaymentOperationFinished, null);
			if (finished != null)
				finished(null,new EventArgs());


			// Shares BillerActionEventArgs with AddBillerFinished, and biller is null on failure.
			GetBillerFinished(null, new BillerActionEventArgs(biller));  
		}

		#endregion

		/// <summary>
		/// Called from the workers' catch blocks on the worker thread. It fires and clears the
		/// shared event first, so the later completion callback finds it null unless it was
		/// subscribed again meanwhile. The modal box then holds the worker until it is dismissed,
		/// so the operation's own finished event is raised only afterwards.
		/// </summary>
		private static void OnServiceError()
		{
			EventHandler finished = Interlocked.Exchange<EventHandler>(ref BillPaymentOperationFinished, null);
			if (finished != null)
				finished(null,new EventArgs());
			MessageBox.Show(ResManager.GetString(ResourceMessage.ServiceIsUnavailable), "Service Unavailable", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}
	}
}
