/*
 * Hosts an embedded browser that shows an external web service's pages, helps fill its
 * new-customer form, and turns an approved transaction page into cash-register lines. Load
 * navigates to a configured URL unless the form is a popup; BeforeNavigate2 remembers the URL of
 * each POST, and DocumentComplete shows or hides the auto-fill panel, then, for the page matching
 * that URL and containing the approval pattern, calls CreateSale. CreateSale holds the register in
 * BeginUpdate, runs StartParse on a worker thread, which sends the page HTML to the remote service
 * and stores the reply in the response field, waits for it while pumping messages, then lets
 * ProcessResult add sale or return lines to a register in the right mode. Auto-fill copies a
 * customer into the page's input fields through a field-name mapping fetched from the same
 * service, searching frames as well.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using WirelessClient;
using wireless.exchange;
using wscommon;
using WW.Common.Data;
using Infragistics.Win.UltraWinToolbars;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Documents.Sales;
using MelreVex.Wireless.Client.Common.Dialogs;
using MelreVex.Windows.Forms;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Sales;
using QUAVIRA.SimpleWebBrowser;

using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Dictionaries;
using ValnoLia.Client.Modules.Customer;
using ValnoLia.Client.CreditChecks;
using ValnoLia.Client.CreditChecks.Pull;
using ValnoLia.Contract.PreCash;

using Customer = MelreVex.Wireless.Business.Dictionaries.Customer;


namespace ValnoLia.Client.PreCash
{
	/// <summary>
	/// Summary description for PreCashScreen.
	/// </summary>
	public class PreCashScreen : WirelessBaseForm
	{
		#region Fields

		/// <summary>
		/// Written by StartParse on the worker thread and read by ProcessResult and
		/// GetSimilarCustomer on the UI thread once the asynchronous call has completed; null means
		/// no usable reply.
		/// </summary>
		private PreCashResponseMessage response = null;	
		/// <summary>
		/// Register that receives the lines; stays null with the parameterless constructor, and
		/// ProcessResult may replace it with a newly opened register, which CreateSale's finally
		/// then ends the update on.
		/// </summary>
		private ICashRegister _documentCashRegister = null;

		/// <summary>
		/// Set by axWebBrowser_NewWindow2 on the window it creates; it stops Load from navigating
		/// to the login page and makes BeforeNavigate2 re-dock the browser.
		/// </summary>
		public bool IsPopup = false;
		
		private static object lock_obj = new object();
		/// <summary>
		/// Static, so shared by every instance: the product line and fee line of one transaction
		/// both carry the current value, then it is incremented under lock_obj so the next
		/// transaction gets the next number, starting from 1.
		/// </summary>
		private static int bundle = 1;
		
		private IContainer components;
		private Button btnRefresh;	
		public SimpleWebBrowser webBrowser;
		/// <summary>
		/// Passed to GetPermissionsLocationsListString to get the permissions map that the
		/// similar-customer chooser receives.
		/// </summary>
		private const string customersSignature = "M002A001S001";
		private Panel panelAddCustomer;
		private Infragistics.Win.Misc.UltraDropDownButton btnAddCustomer;
		private UltraToolbarsManager toolbarsManager;
		private UltraToolbarsDockArea _panelAddCustomer_Toolbars_Dock_Area_Left;
		private UltraToolbarsDockArea _panelAddCustomer_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea _panelAddCustomer_Toolbars_Dock_Area_Top;
		private UltraToolbarsDockArea _panelAddCustomer_Toolbars_Dock_Area_Bottom;

		private Label lblHint;
		private Panel panelTest;
		private Button btnNewCashSale;
		private Button btnNewCashReturn;
		
		#endregion

		#region Events

		/// <summary>
		/// Raised from OnParseFinished on the worker thread and from ProcessResult's catch;
		/// CreateSale subscribes its wait dialog's OnWaitFinished to it for the length of one sale.
		/// </summary>
		public event EventHandler ParseFinished;

		#endregion

		/// <summary>
		/// Leaves _documentCashRegister null, so ProcessResult returns before touching any register
		/// when this screen is used.
		/// </summary>
		public PreCashScreen()
		{
			InitializeComponent();
			Text = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(ApplicationProtocol.SERVICE_PRECASH, "TITLE");
		}

		public PreCashScreen(ApplicationClient applicationClient, ICashRegister documentCashRegister) 
		{
			// The client and MdiParent are set before InitializeComponent, so the form is an MDI
			// child of the application window.
			this.applicationClient = applicationClient;
			this.MdiParent = applicationClient;
			_documentCashRegister = documentCashRegister;
			InitializeComponent();
			Text = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(ApplicationProtocol.SERVICE_PRECASH, "TITLE");
		}

		/// <summary>
		/// Field initializers run whenever any constructor starts, so each instance reads the
		/// configured start URL once at creation.
		/// </summary>
		private string _loginPage = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(ApplicationProtocol.SERVICE_PRECASH, "URL");
		/// <summary>
		/// URL of the last navigation that carried POST data; DocumentComplete only inspects the
		/// finished page whose URL equals it.
		/// </summary>
		private string _processingPage = string.Empty;
		/// <summary>
		/// When non-empty, FillCustomerPage also fills both account fields and DocumentComplete
		/// never starts a sale.
		/// </summary>
		private string _accountNumber = string.Empty;

		/// <summary>
		/// Chains to the two-argument constructor, so InitializeComponent has already created
		/// lblHint when the hint text is set.
		/// </summary>
		public PreCashScreen(ApplicationClient applicationClient, ICashRegister documentCashRegister, string accNum) : this(applicationClient, documentCashRegister)
		{
			_accountNumber = accNum;
			this.lblHint.Text = ResManager.GetString(ResourceMessage.RALNOLIA_HINT_NEW_CUSTOMER, _accountNumber);
		}

		private void PreCashScreen_Load(object sender, System.EventArgs e)
		{
			// Removing before adding keeps a repeated Load from subscribing the DocumentComplete
			// handler twice.
			webBrowser.axWebBrowser.DocumentComplete -= axWebBrowser_DocumentComplete;
			webBrowser.axWebBrowser.DocumentComplete += axWebBrowser_DocumentComplete;
			webBrowser.axWebBrowser.NewWindow2 += axWebBrowser_NewWindow2;

			// A popup's browser is handed to the browser engine in NewWindow2, which loads the
			// popup content itself, so navigating here would replace it.
			if (!IsPopup)
			{
				webBrowser.GoToURL(_loginPage);
			}

		}

		private void btnRefresh_Click(object sender, System.EventArgs e)
		{
			// Refresh2 takes the refresh level by ref as an object, so it is boxed into a local
			// first.
			object obj = (int)SHDocVw.RefreshConstants.REFRESH_NORMAL;
			webBrowser.axWebBrowser.Refresh2(ref obj);
		}

		/// <summary>
		/// With a customer already on the register the page is filled from it directly; otherwise
		/// the account manager is opened to pick one.
		/// </summary>
		private void btnAddCustomer_Click(object sender, EventArgs e)
		{
			if (_documentCashRegister.Customer != null)
			{
				FillCustomerPage(_documentCashRegister.Customer);
			}
			else
			{
				ChooseCustomer();
			}
		}

		private void toolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
		{
			// The keys match the ButtonTool keys created in InitializeComponent for the popup
			// menu.
			switch (e.Tool.Key)
			{
				case "CurrentCustomer":		
					FillCustomerPage(_documentCashRegister.Customer);
					break;
				case "AccountManager":
					ChooseCustomer();
					break;
			}
		}

		private void ChooseCustomer()
		{
			// Creates the accounts manager by type and assembly name; the chosen customer arrives
			// later through search_Selected, not as a return value.
			ISearchPage search = TaskManager.Instance.CreateForm("WirelessClient.Manage.Accounts.AccountsManager", "ClientLibrary", new object[] {false}) as ISearchPage;
			search.Initialize(null);
			search.Selected +=new ObjectSelectedEventHandler(search_Selected);
		}

		private void search_Selected(object sender, ObjectSelectedEventArgs e)
		{
			ISearchPage page = sender as ISearchPage;

			if (page != null)
			{
				// The handler detaches itself so one selection causes one fill.
				page.Selected -= new ObjectSelectedEventHandler(search_Selected);
			}

			Customer customer = null;
			try
			{
				// An empty selection throws on the index and the method returns without filling
				// anything.
				customer = e.SelectedObjects[0] as Customer;
			}
			catch
			{
				return;
			}

			FillCustomerPage(customer);
		}


		/// <summary>
		/// Fetches the mapping from logical field keys to the page's input names, then writes each
		/// customer value into the matching inputs; a failed mapping call returns silently. A key
		/// missing from the mapping or an input missing from the page throws out of this method, so
		/// filling stops at the first such field.
		/// </summary>
		private void FillCustomerPage(Customer customer)
		{
			IDictionary<string, string> mapping = null; 
			try
			{
				mapping = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IPreCashService>().
					ServiceOperation<IDictionary<string, string>>(o => o.GetFileldsMapping());
			}
			catch 
			{
				return;
			}

			mshtml.IHTMLDocument2 document = webBrowser.axWebBrowser.Document as mshtml.IHTMLDocument2;
			
			// Account fields are filled only when the screen was opened with an account number.
			if(string.Empty != _accountNumber)
			{
				FillEditBox(document, mapping["UserAcct"], _accountNumber);
				FillEditBox(document, mapping["UserAcctConf"], _accountNumber);
			}
			
			FillEditBox(document, mapping["LastName"], customer.LastName);
			FillEditBox(document, mapping["FirstName"], customer.FirstName);
			FillEditBox(document, mapping["MI"], customer.MI.ToString());
			
			FillEditBox(document, mapping["AddressStreetOne"], customer.AddressStreetOne.ToString());
			FillEditBox(document, mapping["AddressStreetTwo"], customer.AddressStreetTwo.ToString());
			FillEditBox(document, mapping["AddressCity"], customer.AddressCity.ToString());
			FillEditBox(document, mapping["AddressState"], customer.AddressState.ToString());
			FillEditBox(document, mapping["AddressZip"], customer.AddressZip.ToString());
			
			string phoneNumber = customer.PrimaryPhone.ToString();
			// Splits the phone into 3-3-4 parts: "5551234567" (10 chars) gives "555", "123" and
			// "4567"; "55512" gives "555", "12" and an empty last part; with 11 or more chars the
			// last part is Substring(6, 4), so "55512345678" gives "5678".
			FillEditBox(document, mapping["Phone1"], (phoneNumber.Length > 3) ? phoneNumber.Substring(0, 3) : phoneNumber.Substring(0));
			FillEditBox(document, mapping["Phone2"], (phoneNumber.Length > 6) ? phoneNumber.Substring(3, 3) : (phoneNumber.Length >= 4) ? phoneNumber.Substring(3) : string.Empty);
			FillEditBox(document, mapping["Phone3"], (phoneNumber.Length > 10) ? phoneNumber.Substring(6, 4) : (phoneNumber.Length >= 6) ? phoneNumber.Substring(6) : string.Empty);
			
			// The same address goes into both the email field and its confirmation field.
			FillEditBox(document, mapping["Email"], customer.Email.ToString());
			FillEditBox(document, mapping["ConfirmEmail"], customer.Email.ToString());
		}

		/// <summary>
		/// Closes the form found for the requested popup, or the active form when none is found,
		/// then builds a new screen on the same register and hands its browser to the engine
		/// through ppDisp so the popup content loads there.
		/// </summary>
		private void axWebBrowser_NewWindow2(object sender, AxSHDocVw.DWebBrowserEvents2_NewWindow2Event e)
		{
			Form form = SimpleWebBrowser.GetPopupForm(e.ppDisp);
			if (form != null)
				form.Close();
			else
				ActiveForm.Close();

			PreCashScreen newWindow = new PreCashScreen(applicationClient, _documentCashRegister);
			newWindow.StartPosition = FormStartPosition.CenterScreen;
			newWindow.webBrowser.axWebBrowser.Left = 0;
			newWindow.webBrowser.axWebBrowser.Top = 0;
			newWindow.webBrowser.axWebBrowser.Dock = DockStyle.Fill;
			newWindow.ClientSize = new System.Drawing.Size(500, 400);
			// The new control must be registered as a browser to be a valid target for the
			// new-window request.
			newWindow.webBrowser.axWebBrowser.RegisterAsBrowser = true;
			newWindow.IsPopup = true;
			// Assigning the new control's Application back to ppDisp makes the engine load the
			// popup into this window instead of opening its own.
			e.ppDisp = newWindow.webBrowser.axWebBrowser.Application;
			newWindow.Visible = true;
		}

		private void axWebBrowser_BeforeNavigate2(AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2Event e)
		{
				// Wraps the raw dispatch pointer of the navigating browser as a WebBrowserClass;
				// StartParse checks this saved wrapper before it reads the page.
				webBrowser.SavedWebBrowser = (SHDocVw.WebBrowserClass)System.Runtime.InteropServices.Marshal.CreateWrapperOfType(e.pDisp, typeof(SHDocVw.WebBrowserClass));

				// Only navigations with POST data, such as form submissions, are recorded, so the
				// page answering a submission is the one later checked for approval.
				if (e.postData != null)
				{
					string url = e.uRL.ToString();
					_processingPage = url;
				}
				
				if (IsPopup)
				{
					webBrowser.axWebBrowser.Left = 0;
					webBrowser.axWebBrowser.Top = 0;
					webBrowser.axWebBrowser.Dock = DockStyle.Fill;
				}	
		}

		/// <summary>
		/// Runs for every finished document, including frames. The auto-fill panel appears only on
		/// pages containing the new-customer form: with no register customer the button is a plain
		/// button whose click opens the account manager, otherwise it becomes a drop-down offering
		/// both sources.
		/// </summary>
		private void axWebBrowser_DocumentComplete(object sender, AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent e)
		{
			if (IsNewCustomerPage())
			{
				if (_documentCashRegister.Customer == null)
				{
					this.btnAddCustomer.Appearance.Image = 
						((System.Drawing.Image)((new System.ComponentModel.ComponentResourceManager(typeof(PreCashScreen))).GetObject("appearance1.Image")));
					this.btnAddCustomer.Text = "Auto-Fill from Account Manager";
					this.btnAddCustomer.PopupItemKey = string.Empty;
					this.btnAddCustomer.PopupItemProvider = null;
					this.btnAddCustomer.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Default;
				}
				else
				{
					this.btnAddCustomer.Appearance.Image = null;
					this.btnAddCustomer.Text = "Auto-Fill from POS";
					this.btnAddCustomer.PopupItemKey = "AddCustomerPopupMenu";
					this.btnAddCustomer.PopupItemProvider = toolbarsManager;
					this.btnAddCustomer.AllowDrop = true;
				}
				this.panelAddCustomer.Visible = true;
			}
			else
			{
				this.panelAddCustomer.Visible = false;
			}

			// Parsing continues only for the page whose URL matches the last POST navigation.
			if (_processingPage != e.uRL.ToString())
				return;
				
			mshtml.HTMLDocument document = (webBrowser.axWebBrowser.Document as mshtml.HTMLDocument);
			if (document == null)
			{
				Type documentType = webBrowser.SavedWebBrowser.Document.GetType();
				return;
			}

			if (document.body == null)
			{
				return;
			}

			string pageContent = document.body.innerText;
			
			// A sale is created only when the screen has no account number and the page text
			// contains the approval pattern.
			if (string.Empty == _accountNumber && IsFinalPage(pageContent))
			{
				CreateSale();
			}
		}

		private void btnNewCashSale_Click(object sender, EventArgs e)
		{
		}

		private void btnNewCashReturn_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Order matters: the wait dialog is subscribed to ParseFinished and the register put into
		/// BeginUpdate before the worker starts; after DoModal the loop pumps messages until the
		/// background call completes, so ProcessResult sees the response StartParse stored. The
		/// finally ends the update and unsubscribes the dialog even if anything throws.
		/// </summary>
		private void CreateSale()
		{
			WaitDialog waitForm = null;
			try
			{
				waitForm = new WaitDialog(ResManager.GetString(ResourceMessage.RALNOLIA_PROCESSING_DATA_MESSAGE), false, ApplicationClient.Instance);
				ParseFinished += waitForm.OnWaitFinished;

				if (this._documentCashRegister != null)
				{
					this._documentCashRegister.BeginUpdate();
				}

				IAsyncResult result = this.Parse();

				this.DoModal(waitForm);
				while(!result.IsCompleted)
				{
					Application.DoEvents();
				}

				this.ProcessResult();
			}
			catch (Exception exception)
			{
				ApplicationClient.WriteExceptionToLog(exception);
			}
			finally
			{
				if (this._documentCashRegister != null)
				{
					this._documentCashRegister.EndUpdate();
				}
				if (waitForm != null)
				{
					ParseFinished -= waitForm.OnWaitFinished;
				}
			}
		}

		#region Working with request

		/// <summary>
		/// Declared so that the delegate's BeginInvoke can run StartParse on a thread-pool thread.
		/// </summary>
		private delegate void StartParseDelegate();

		private IAsyncResult Parse()
		{
			StartParseDelegate parseDelegate = new StartParseDelegate(this.StartParse);
			AsyncCallback callback = new AsyncCallback(this.OnParseFinished);
			// The delegate itself is passed as AsyncState so OnParseFinished can call EndInvoke on
			// it.
			return parseDelegate.BeginInvoke(callback, parseDelegate);
		}

		/// <summary>
		/// Runs on the worker thread, so every UI action goes through Invoke. It sends the whole
		/// document HTML with the store, user name and user id, and repeats the call while the
		/// response is null: a WirelessException shows its message and closes the form, any other
		/// failure asks Retry or Cancel, and Cancel closes the form.
		/// </summary>
		private void StartParse()
		{
			try			
			{
				response = null;
				PreCashRequestMessage request = new PreCashRequestMessage();

				// Without the wrapper saved in BeforeNavigate2 it returns with response still
				// null, and ProcessResult then only logs.
				if (this.webBrowser.SavedWebBrowser == null ||
					this.webBrowser.SavedWebBrowser.Document == null)
				{
					ApplicationClient.WriteToDebugLog("Web document is null!");
					return;
				}
			
				mshtml.HTMLDocument document = (webBrowser.axWebBrowser.Document as mshtml.HTMLDocument);
				if (document == null)
				{
					ApplicationClient.WriteToDebugLog("Error cast web document to mshtml.IHTMLDocument2 interface!");
					this.Invoke(new MethodInvoker(this.Close));
					return;
				}
			
				string content = document.documentElement.innerHTML;
			
				request.PageContent = content;
		
				request.storeID = ApplicationClient.Instance.UserDefaultStore;
				request.userName = ApplicationClient.Instance.UserName;
				request.userID = WorkspaceCore.GetCurrentLoginedUserID();
				
				do 
				{
					try
					{
						response = 
							WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IPreCashService>().
								ServiceOperation<PreCashResponseMessage>(o => o.ParsePageContent(request));
					}
					catch (MelreVex.Wireless.WirelessException wex)
					{
						ApplicationClient.WriteExceptionToLog(wex);
						response = null;
						this.Invoke((MethodInvoker)delegate
						{
							MessageBox.Show(this, wex.Message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
							this.Close();
						});
						return;
					}
					catch(Exception ex)
					{
						ApplicationClient.WriteExceptionToLog(ex);
						response = null;
						DialogResult result = (DialogResult)this.Invoke(new Func<DialogResult>(delegate
						{
							return MessageBox.Show(this, ResManager.GetString(ResourceMessage.RALNOLIA_ERROR_REQUEST_MESSAGE), 
									ResManager.DefaultMessageCaption, MessageBoxButtons.RetryCancel, MessageBoxIcon.Question);
						}));
						if (result == DialogResult.Cancel)
						{
							this.Invoke(new MethodInvoker(this.Close));
							return;
						}
					}
				} while (response == null);
			}
			catch (Exception exception)
			{
				ApplicationClient.WriteExceptionToLog(exception);
			}
			finally
			{
				// Collecting, waiting for finalizers, then collecting again lets objects released
				// by finalizers be reclaimed in the second pass.
				GC.Collect();
				GC.WaitForPendingFinalizers();
				GC.Collect();
			}
		}


		/// <summary>
		/// Runs on the UI thread after the worker finishes. A payment needs a register in Sale mode
		/// and a void needs Return mode; when the mode or the customer differs, the user is told
		/// and a fresh register is opened in the needed mode. Each transaction adds a product line
		/// and a fee line sharing the current bundle number.
		/// </summary>
		private void ProcessResult()
		{
			try
			{
				
				if (this.response == null)
				{
					ApplicationClient.WriteToDebugLog("We are didn't received response from Server");
					return;
				}				

				if (this._documentCashRegister == null)
				{
					return;
				}

				ICashRegister cashRegister;
				try
				{
					// Reopens the register by its session identity so its mode and customer can be
					// inspected and lines added.
					cashRegister = CashRegisterProcessComponent.GetCashRegister(this._documentCashRegister.SessionIdentity, true, false);
				}
				catch (Exception ex)
				{
					ApplicationClient.WriteExceptionToLog(ex);
					this.Close();
					return;
				}

				if (this.response.transactionType == TransactionType.Payment && this.response.Payment != null)
				{				
					if (CashRegisterModeType.Sale != cashRegister.Mode)
					{
						string currentMode;
						if (CashRegisterModeType.Return == cashRegister.Mode)
						{
							currentMode = "Return";
						}
						else
						{
							currentMode = "Exchange";
						}
						// The format receives the needed mode, the current mode and the needed
						// mode again.
						MessageBox.Show(this, string.Format(ResManager.GetString(ResourceMessage.RALNOLIA_WRONG_MODE), "Sale", currentMode, "Sale"), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);


						try
						{
							// The old register leaves update mode before it is replaced, so each
							// BeginUpdate has its EndUpdate; CreateSale's finally ends the update
							// on whichever register the field holds at the end.
							this._documentCashRegister.EndUpdate();
							this._documentCashRegister = CashRegisterProcessComponent.GetCashRegister(true);
							this._documentCashRegister.BeginUpdate();
							if (this._documentCashRegister == null)
							{
								ApplicationClient.WriteToDebugLog("Can't open new Cash Register Window!");
								Close();
								return;
							}
							cashRegister = CashRegisterProcessComponent.GetCashRegister(this._documentCashRegister.SessionIdentity, true, false);
						}
						catch (Exception ex)
						{
							ApplicationClient.WriteExceptionToLog(ex);
							Close();
							return;
						}

						cashRegister.Open(CashRegisterModeType.Sale);
						cashRegister.Open(CashRegisterModeType.Sale);
					}

					// When the reply carries no customer one is chosen or created through
					// GetSimilarCustomer; cancelling there returns with no lines added.
					if (this.response.Customer == null)
					{
						Customer customer = GetSimilarCustomer((CashRegisterForm)cashRegister, this.response.Payment.FirstName, this.response.Payment.LastName, this.response.Payment.CustomerPhone);
						if (customer == null)
							return;
						this.response.Customer = customer;
					}

					// A register already holding a different customer is not reused; a new
					// register is opened for this customer.
					if (cashRegister.Customer != null && cashRegister.Customer.CustomerID != this.response.Customer.CustomerID)
					{
						MessageBox.Show(this, ResManager.GetString(ResourceMessage.RALNOLIA_CHANGE_CUST), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);

						try
						{
							this._documentCashRegister.EndUpdate();
							this._documentCashRegister = CashRegisterProcessComponent.GetCashRegister(true);
							this._documentCashRegister.BeginUpdate();
							if (this._documentCashRegister == null)
							{
								ApplicationClient.WriteToDebugLog("Can't open new Cash Register Window!");
								Close();
								return;
							}
							cashRegister = CashRegisterProcessComponent.GetCashRegister(this._documentCashRegister.SessionIdentity, true, false);
						}
						catch (Exception ex)
						{
							ApplicationClient.WriteExceptionToLog(ex);
							Close();
							return;
						}

						cashRegister.Open(CashRegisterModeType.Sale);
						cashRegister.Open(CashRegisterModeType.Sale);
					}

					FormManager.ActivateForm((CashRegisterForm)cashRegister);
					cashRegister.SetCustomer(this.response.Customer, true);

					string description = this.response.Payment.ProductDescription;
					// The product line is priced at the payment amount, and the fee line that
					// follows uses the fee price, minimum price and cost from the reply.
					cashRegister.AddProduct(response.Payment.ProductID, bundle, description, 1, response.Payment.Amount, 
						InventoryType.Stock, null, 0, "", "", 0, response.Payment.Amount);

					description = this.response.PreCashProductDescription;
					cashRegister.AddProduct(response.PreCashProductID, bundle, description, 1, response.Payment.feePrice, InventoryType.Stock, 
						null, 0, "", "", response.Payment.feeMinPrice, response.Payment.feeCost);

					// Incremented only after both lines are added so they share one bundle number.
					lock(lock_obj) bundle = bundle + 1;
				}				
				else if (TransactionType.Void == response.transactionType && this.response.Void != null)
				{
					if (CashRegisterModeType.Return != cashRegister.Mode)
					{
						string currentMode;
						if (CashRegisterModeType.Sale == cashRegister.Mode)
						{
							currentMode = "Sale";
						}
						else
						{
							currentMode = "Exchange";
						}
						MessageBox.Show(this, string.Format(ResManager.GetString(ResourceMessage.RALNOLIA_WRONG_MODE), "Return", currentMode, "Return"),
							ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);

						try
						{
							this._documentCashRegister.EndUpdate();
							this._documentCashRegister = CashRegisterProcessComponent.GetCashRegister(true);
							this._documentCashRegister.BeginUpdate();
							if (this._documentCashRegister == null)
							{
								ApplicationClient.WriteToDebugLog("Can't open new Cash Register Window!");
								Close();
								return;
							}
							cashRegister = CashRegisterProcessComponent.GetCashRegister(this._documentCashRegister.SessionIdentity, true, false);
						}
						catch (Exception ex)
						{
							ApplicationClient.WriteExceptionToLog(ex);
							this.Close();
							return;
						}
						cashRegister.Open(CashRegisterModeType.Return);
						cashRegister.Open(CashRegisterModeType.Return);
					}

					// For a void the customer is set, and a register with a different customer
					// replaced, only when the reply names a customer.
					if (this.response.Customer != null)
					{
						if (cashRegister.Customer != null && 
							cashRegister.Customer.CustomerID != this.response.Customer.CustomerID)
						{
							MessageBox.Show(this, ResManager.GetString(ResourceMessage.RALNOLIA_CHANGE_CUST), 
								ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);

							try
							{
								this._documentCashRegister.EndUpdate();
								this._documentCashRegister = CashRegisterProcessComponent.GetCashRegister(true);
								this._documentCashRegister.BeginUpdate();
								if (this._documentCashRegister == null)
								{
									ApplicationClient.WriteToDebugLog("Can't open new Cash Register Window!");
									Close();
									return;
								}
								cashRegister = CashRegisterProcessComponent.GetCashRegister(this._documentCashRegister.SessionIdentity, true, false);
							}
							catch (Exception ex)
							{
								ApplicationClient.WriteExceptionToLog(ex);
								Close();
								return;
							}

							cashRegister.Open(CashRegisterModeType.Return);
							cashRegister.Open(CashRegisterModeType.Return);
						}
						cashRegister.SetCustomer(this.response.Customer, true);
					}

					string description = response.Void.ProductDescription;
					// The two return lines mirror the payment case: the product at the void amount
					// and the fee line with its price, cost and minimum price.
					cashRegister.AddReturn(bundle, response.Void.ProductID, description, "", 1, 
						response.Void.Amount, 0.0m, 0.0m, 0.0m, 0, response.Void.Amount, false, InventoryType.Stock, 0, response.Void.Amount, "", -1);

					description = this.response.PreCashProductDescription;
					cashRegister.AddReturn(bundle, response.PreCashProductID, description, "", 1, 
						response.Void.feePrice, 0.0m, 0.0m, 0.0m, 0, response.Void.feeCost, false, InventoryType.Stock, 0, response.Void.feeMinPrice, "", -1);

					lock(lock_obj) bundle = bundle + 1;

					FormManager.ActivateForm((CashRegisterForm)cashRegister);
				}
			}
			catch (Exception exception)
			{
				// Raising the event here signals the subscribed wait dialog when processing fails
				// as well.
				if (ParseFinished != null) 
				{ 
					ParseFinished(this, new EventArgs()); 
				} 

				ApplicationClient.WriteExceptionToLog(exception);
			}
			finally
			{
				GC.Collect();
				GC.WaitForPendingFinalizers();
				GC.Collect();			
			}
		}
		
		/// <summary>
		/// Async callback on the worker thread: it raises ParseFinished so the wait dialog can
		/// close, then completes the call with EndInvoke; any exception from either step is logged.
		/// </summary>
		private void OnParseFinished(IAsyncResult result)
		{
			try
			{
				if (ParseFinished != null) 
				{ 
					ParseFinished(this, new EventArgs()); 
				} 

				((StartParseDelegate)result.AsyncState).EndInvoke(result);
			}
			catch (Exception exception)
			{
				ApplicationClient.WriteExceptionToLog(exception);
			}
		}
		#endregion

		#region Working with web page

		/// <summary>
		/// Case-insensitive substring test on the page's body text, with an empty configured
		/// pattern replaced by the default; for example "...AUTH RESPONSE: APPROVED..." matches the
		/// default.
		/// </summary>
		private bool IsFinalPage(string pageContent)
		{
			string pattern = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(ApplicationProtocol.SERVICE_PRECASH, "PATTERN");
			if (pattern == string.Empty) pattern = @"Auth Response: Approved";
			if (-1 != pageContent.ToUpper().IndexOf(pattern.ToUpper(), 0))
			{
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// True when any form in the current document has exactly the configured name, compared
		/// case-sensitively, or "cardRequest" when none is configured.
		/// </summary>
		bool IsNewCustomerPage()
		{
			string formName = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(ApplicationProtocol.SERVICE_PRECASH, "NEWCUSTOMER");
			if (formName == string.Empty) formName = "cardRequest";

			mshtml.HTMLDocument document = (webBrowser.axWebBrowser.Document as mshtml.HTMLDocument);
			if (document != null)
			{
				if (document.forms != null)
				{
					foreach (mshtml.IHTMLFormElement form in document.forms)
					{
						if (formName == form.name)
						{
							return true;
						}
					}
				}
			}
			return false;
		}
		
		/// <summary>
		/// Searches for similar customers by last name and phone. OK reuses the chosen customer's
		/// ID so CreateUpdateCustomer updates that record, Ignore creates a new one from the
		/// reply's names and phone, and None or Cancel return null; any other result also ends with
		/// null because no row was produced.
		/// </summary>
		private Customer GetSimilarCustomer(Form parent, string fname, string lname, string phone)
		{
			WirelessDataSet.customersRow insertedRow = null;

			CreditChecks.Customer customerForSearch = new ValnoLia.Client.CreditChecks.Customer();
			customerForSearch.FirstName = fname;
			customerForSearch.LastName = lname;
			customerForSearch.BusinessPhone = phone;
			customerForSearch.HomePhone = phone;
			customerForSearch.CompanyName = string.Empty;
			customerForSearch.SSN = string.Empty;

			string givenPermissionsMap = DictionarySource.GetPermissionsLocationsListString(customersSignature);
			
			DialogResult dlgResult;
			SimilarCustomerChooserComponent chooser = new SimilarCustomerChooserComponent();
			dlgResult = chooser.Open(parent, givenPermissionsMap, lname, string.Empty, phone, string.Empty, string.Empty, "P", string.Empty, true);
			switch(dlgResult)
			{
				case DialogResult.OK:
					customerForSearch.ID = chooser.Customer.CustomerID;
					insertedRow = CreateUpdateCustomer(customerForSearch, this.response.Payment.AccountNumber);
					break;
				case DialogResult.Ignore:
					insertedRow = CreateUpdateCustomer(customerForSearch, this.response.Payment.AccountNumber);
					break;
				case DialogResult.None:
				case DialogResult.Cancel:
					return null;
			}

			if (insertedRow != null)
				return CustomerComponent.FromSystemCustomer(insertedRow);

			return null;
		}
		
		/// <summary>
		/// Removes every space from the account number, so "1234 5678 90" becomes "1234567890",
		/// before linking it to the created or updated customer; if linking fails the user is shown
		/// the error but the row is still returned and the sale goes on.
		/// </summary>
		private WirelessDataSet.customersRow CreateUpdateCustomer(CreditChecks.Customer customer, string accountNumber)
		{
			string account = accountNumber;
			while(account.Contains(" "))
				account = account.Remove(account.IndexOf(' '), 1);
			
			ValnoLia.Client.CreditChecks.CreditChecksManager manager = new CreditChecksManager();
			WirelessDataSet.customersRow insertedRow = manager.CreateUpdateCustomer(customer);

			try
			{
				WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IPreCashService>().
					ServiceOperation(o => o.UpdateCustomer(insertedRow.CustomerID, account));
			}
			catch (Exception ex)
			{
				ApplicationClient.WriteExceptionToLog(ex);
				MessageBox.Show(this, ex.Message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			return insertedRow;
		}
		
		/// <summary>
		/// Sets the value on every matching input element; finding no element with the name throws,
		/// which stops the caller.
		/// </summary>
		private void FillEditBox(mshtml.IHTMLDocument2 document, string name, string value)
		{
			List<mshtml.IHTMLElement> elementsList = GetHtmlElementsList(document, name);
			if (elementsList == null || elementsList.Count == 0)
			{
				throw new System.InvalidOperationException(string.Format("There is no '{0}' control in the html.", name));
			}

			foreach (mshtml.IHTMLElement elem in elementsList)
			{
				if (elem is mshtml.IHTMLInputElement)
				{
					(elem as mshtml.IHTMLInputElement).value = value;
				}
			}
		}

		#region GetHtmlElement

		/// <summary>
		/// Returns the first non-hidden input with the name, looking at the document itself and
		/// then depth-first through each FRAME element and frames nested inside it.
		/// </summary>
		private mshtml.IHTMLElement GetElementFromFrameset(mshtml.IHTMLDocument2 document, string name)
		{
			if (document == null)
			{
				throw new ArgumentNullException("document must be valid HTMLDocumentClass referenece.");
			}
			if (name == null)
			{
				throw new ArgumentNullException("name must be valid non-empty string.");
			}
			if (name.Length == 0)
			{
				throw new ArgumentException("name (key) can not be empty.");
			}

			mshtml.IHTMLElement e = this.GetElementFromFrame(document, name);
			if (e != null)
				return e;

			foreach (mshtml.IHTMLElement frame in
				document.all.tags("FRAME") as mshtml.IHTMLElementCollection)
			{
				mshtml.IHTMLDocument2 frmDoc = this.GetInnerDocumentFromFrameElement(frame) as mshtml.IHTMLDocument2;
				mshtml.IHTMLElement ie = this.GetElementFromFrame(frmDoc, name);
				if (ie != null)
					return ie;
				ie = this.GetElementFromFrameset(frmDoc, name);
				if (ie != null)
					return ie;
			}
			return null;
		}
		/// <summary>
		/// Walks each FRAME element, collecting matching inputs from its document and, recursively,
		/// from frames nested in it; never returns null.
		/// </summary>
		private List<mshtml.IHTMLElement> GetElementsListFromFrameset(mshtml.IHTMLDocument2 document, string name)
		{
			if (document == null)
			{
				throw new ArgumentNullException("document must be valid HTMLDocumentClass referenece.");
			}
			if (name == null)
			{
				throw new ArgumentNullException("name must be valid non-empty string.");
			}
			if (name.Length == 0)
			{
				throw new ArgumentException("name (key) can not be empty.");
			}
			List<mshtml.IHTMLElement> elementsList = new List<mshtml.IHTMLElement>(5);
			List<mshtml.IHTMLElement> el = this.GetElementsListFromFrame(document, name);
			if (el != null)
				el.AddRange(el);

			foreach (mshtml.IHTMLElement frame in document.all.tags("FRAME") as mshtml.IHTMLElementCollection)
			{
				mshtml.IHTMLDocument2 frmDoc = this.GetInnerDocumentFromFrameElement(frame) as mshtml.IHTMLDocument2;
				el = this.GetElementsListFromFrame(frmDoc, name);

				if (el != null)
					elementsList.AddRange(el);

				el = this.GetElementsListFromFrameset(frmDoc, name);
				if (el != null)
					elementsList.AddRange(el);
			}

			return elementsList;
		}

		/// <summary>
		/// Casts the frame element and returns the document loaded in its content window.
		/// </summary>
		private mshtml.IHTMLDocument2 GetInnerDocumentFromFrameElement(mshtml.IHTMLElement frame)
		{
			if (frame == null)
				throw new ArgumentNullException("Frame must be a valid reference");
			mshtml.DispHTMLFrameElement pFrame = frame as mshtml.DispHTMLFrameElement;
			return pFrame.contentWindow.document;
		}

		/// <summary>
		/// Matches input names case-insensitively and skips hidden inputs, returning the first
		/// other match or null.
		/// </summary>
		private mshtml.IHTMLElement GetElementFromFrame(mshtml.IHTMLDocument2 document, string name)
		{
			if (document == null)
			{
				throw new ArgumentNullException("document must be valid HTMLDocumentClass referenece.");
			}
			if (name == null)
			{
				throw new ArgumentNullException("name must be valid non-empty string.");
			}
			if (name.Length == 0)
			{
				throw new ArgumentException("name (key) can not be empty.");
			}
			foreach (mshtml.IHTMLInputElement currentElement in document.all.tags("INPUT") as mshtml.IHTMLElementCollection)
			{
				if (currentElement.name != null && currentElement.name.ToLower().Equals(name.ToLower()))
				{
					if (currentElement == null || currentElement.type != "hidden")
						return currentElement as mshtml.IHTMLElement;
				}
			}

			return null;
		}

		/// <summary>
		/// Collects every input whose name matches case-insensitively, hidden ones included; the
		/// result is empty, never null, when none match.
		/// </summary>
		private List<mshtml.IHTMLElement> GetElementsListFromFrame(mshtml.IHTMLDocument2 document, string name)
		{
			if (document == null)
			{
				throw new ArgumentNullException("document must be valid HTMLDocumentClass referenece.");
			}
			if (name == null)
			{
				throw new ArgumentNullException("name must be valid non-empty string.");
			}
			if (name.Length == 0)
			{
				throw new ArgumentException("name (key) can not be empty.");
			}
			List<mshtml.IHTMLElement> elementsList = new List<mshtml.IHTMLElement>(5);
			foreach (mshtml.IHTMLInputElement currentElement in document.all.tags("INPUT") as mshtml.IHTMLElementCollection)
			{
				if (currentElement.name != null && currentElement.name.ToLower().Equals(name.ToLower()))
				{
					elementsList.Add(currentElement as mshtml.IHTMLElement);
				}
			}

			return elementsList;
		}

		/// <summary>
		/// Combines matches from the given document with those found in frames of the browser's
		/// current document; null arguments throw NullReferenceException.
		/// </summary>
		private List<mshtml.IHTMLElement> GetHtmlElementsList(mshtml.IHTMLDocument2 document, string name)
		{
			if (document == null)
			{
				throw new System.NullReferenceException("document must be proper reference");
			}
			if (name == null)
			{
				throw new System.NullReferenceException("name must be valid identifier.");
			}

			List<mshtml.IHTMLElement> elementsList = new List<mshtml.IHTMLElement>(5);
			List<mshtml.IHTMLElement> eList = this.GetElementsListFromFrame(document, name);
			elementsList.AddRange(eList);

			eList = this.GetElementsListFromFrameset((webBrowser.axWebBrowser.Document as mshtml.IHTMLDocument2), name);
			elementsList.AddRange(eList);

			return elementsList;
		}
		#endregion

		#endregion

		#region Dispose

		/// <summary>
		/// Disposes the designer container's components before the base form's own cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.Panel panel1;
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("AddCustomerPopupMenu");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CurrentCustomer");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AccountManager");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CurrentCustomer");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AccountManager");
			this.panelTest = new System.Windows.Forms.Panel();
			this.btnNewCashSale = new System.Windows.Forms.Button();
			this.lblHint = new System.Windows.Forms.Label();
			this.panelAddCustomer = new System.Windows.Forms.Panel();
			this.btnAddCustomer = new Infragistics.Win.Misc.UltraDropDownButton();
			this.toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._panelAddCustomer_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._panelAddCustomer_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._panelAddCustomer_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._panelAddCustomer_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.btnRefresh = new System.Windows.Forms.Button();
			this.webBrowser = new QUAVIRA.SimpleWebBrowser.SimpleWebBrowser();
			this.btnNewCashReturn = new System.Windows.Forms.Button();
			panel1 = new System.Windows.Forms.Panel();
			System.Windows.Forms.Panel panelRefresh = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
			panel1.SuspendLayout();
			this.panelTest.SuspendLayout();
			this.panelAddCustomer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit();
			panelRefresh.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnAccept
			// 
			this.btnAccept.Location = new System.Drawing.Point(16, 360);
			// 
			// panel1
			// 
			panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			panel1.Controls.Add(this.panelTest);
			panel1.Controls.Add(this.lblHint);
			panel1.Controls.Add(this.panelAddCustomer);
			panel1.Controls.Add(panelRefresh);
			panel1.Dock = System.Windows.Forms.DockStyle.Top;
			panel1.Location = new System.Drawing.Point(5, 5);
			panel1.Name = "pnlControl";
			panel1.Size = new System.Drawing.Size(800, 35);
			panel1.TabIndex = 5;
			// 
			// panelTest
			// 
			this.panelTest.Controls.Add(this.btnNewCashReturn);
			this.panelTest.Controls.Add(this.btnNewCashSale);
			this.panelTest.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelTest.Location = new System.Drawing.Point(337, 0);
			this.panelTest.Name = "panelTest";
			this.panelTest.Size = new System.Drawing.Size(260, 35);
			this.panelTest.TabIndex = 11;
			this.panelTest.Visible = false;
			// 
			// btnNewCashSale
			// 
			this.btnNewCashSale.Location = new System.Drawing.Point(12, 6);
			this.btnNewCashSale.Name = "btnNewCashSale";
			this.btnNewCashSale.Size = new System.Drawing.Size(113, 23);
			this.btnNewCashSale.TabIndex = 11;
			this.btnNewCashSale.Text = "New Sale";
			this.btnNewCashSale.UseVisualStyleBackColor = true;
			this.btnNewCashSale.Click += new System.EventHandler(this.btnNewCashSale_Click);
			// 
			// lblHint
			// 
			this.lblHint.Dock = DockStyle.Fill;
			this.lblHint.ForeColor = System.Drawing.Color.Red;
			this.lblHint.Location = new System.Drawing.Point(337, 0);
			this.lblHint.Name = "lblHint";
			this.lblHint.Size = new System.Drawing.Size(463, 35);
			this.lblHint.TabIndex = 9;
			this.lblHint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// panelAddCustomer
			// 
			this.panelAddCustomer.Controls.Add(this.btnAddCustomer);
			this.panelAddCustomer.Controls.Add(this._panelAddCustomer_Toolbars_Dock_Area_Left);
			this.panelAddCustomer.Controls.Add(this._panelAddCustomer_Toolbars_Dock_Area_Right);
			this.panelAddCustomer.Controls.Add(this._panelAddCustomer_Toolbars_Dock_Area_Top);
			this.panelAddCustomer.Controls.Add(this._panelAddCustomer_Toolbars_Dock_Area_Bottom);
			this.panelAddCustomer.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelAddCustomer.Location = new System.Drawing.Point(139, 0);
			this.panelAddCustomer.Name = "panelAddCustomer";
			this.panelAddCustomer.Size = new System.Drawing.Size(198, 35);
			this.panelAddCustomer.TabIndex = 8;
			this.panelAddCustomer.Visible = false;
			// 
			// btnAddCustomer
			// 
			this.btnAddCustomer.Location = new System.Drawing.Point(6, 6);
			this.btnAddCustomer.Name = "btnAddCustomer";
			this.btnAddCustomer.PopupItemKey = "AddCustomerPopupMenu";
			this.btnAddCustomer.PopupItemProvider = this.toolbarsManager;
			this.btnAddCustomer.Size = new System.Drawing.Size(186, 23);
			this.btnAddCustomer.TabIndex = 0;
			this.btnAddCustomer.Text = "Auto-Fill from POS";
			this.btnAddCustomer.Click += new System.EventHandler(this.btnAddCustomer_Click);
			// 
			// toolbarsManager
			// 
			this.toolbarsManager.DesignerFlags = 1;
			this.toolbarsManager.DockWithinContainer = this.panelAddCustomer;
			this.toolbarsManager.ShowFullMenusDelay = 500;
			popupMenuTool1.SharedProps.Caption = "AddCustomerPopupMenu";
			popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2});
			buttonTool3.SharedProps.Caption = "Auto-Fill from POS";
			buttonTool4.SharedProps.Caption = "Auto-Fill from Account Manager";
			this.toolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            buttonTool3,
            buttonTool4});
			this.toolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbarsManager_ToolClick);
			// 
			// _panelAddCustomer_Toolbars_Dock_Area_Left
			// 
			this._panelAddCustomer_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._panelAddCustomer_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this._panelAddCustomer_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._panelAddCustomer_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._panelAddCustomer_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
			this._panelAddCustomer_Toolbars_Dock_Area_Left.Name = "_panelAddCustomer_Toolbars_Dock_Area_Left";
			this._panelAddCustomer_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 35);
			this._panelAddCustomer_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsManager;
			// 
			// _panelAddCustomer_Toolbars_Dock_Area_Right
			// 
			this._panelAddCustomer_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._panelAddCustomer_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this._panelAddCustomer_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._panelAddCustomer_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._panelAddCustomer_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(198, 0);
			this._panelAddCustomer_Toolbars_Dock_Area_Right.Name = "_panelAddCustomer_Toolbars_Dock_Area_Right";
			this._panelAddCustomer_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 35);
			this._panelAddCustomer_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsManager;
			// 
			// _panelAddCustomer_Toolbars_Dock_Area_Top
			// 
			this._panelAddCustomer_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._panelAddCustomer_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this._panelAddCustomer_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._panelAddCustomer_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._panelAddCustomer_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._panelAddCustomer_Toolbars_Dock_Area_Top.Name = "_panelAddCustomer_Toolbars_Dock_Area_Top";
			this._panelAddCustomer_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(198, 0);
			this._panelAddCustomer_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsManager;
			// 
			// _panelAddCustomer_Toolbars_Dock_Area_Bottom
			// 
			this._panelAddCustomer_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._panelAddCustomer_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this._panelAddCustomer_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._panelAddCustomer_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._panelAddCustomer_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 35);
			this._panelAddCustomer_Toolbars_Dock_Area_Bottom.Name = "_panelAddCustomer_Toolbars_Dock_Area_Bottom";
			this._panelAddCustomer_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(198, 0);
			this._panelAddCustomer_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsManager;
			// 
			// panelRefresh
			// 
			panelRefresh.Controls.Add(this.btnRefresh);
			panelRefresh.Dock = System.Windows.Forms.DockStyle.Left;
			panelRefresh.Location = new System.Drawing.Point(0, 0);
			panelRefresh.Name = "panelRefresh";
			panelRefresh.Size = new System.Drawing.Size(139, 35);
			panelRefresh.TabIndex = 7;
			//
			// btnRefresh
			// 
			this.btnRefresh.Image = ((System.Drawing.Image)(Properties.Resources.resync));
			this.btnRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnRefresh.Location = new System.Drawing.Point(6, 6);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new System.Drawing.Size(127, 23);
			this.btnRefresh.TabIndex = 4;
			this.btnRefresh.Text = "Refresh";
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// webBrowser
			// 
			this.webBrowser.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.webBrowser.Location = new System.Drawing.Point(5, 40);
			this.webBrowser.Name = "webBrowser";
			this.webBrowser.Size = new System.Drawing.Size(800, 551);
			this.webBrowser.TabIndex = 6;
			this.webBrowser.WindowMode = QUAVIRA.SimpleWebBrowser.SimpleWebBrowser.WINDOW_MODE.Advanced;
			this.webBrowser.BeforeNavigateEvent += new QUAVIRA.SimpleWebBrowser.SimpleWebBrowser.onBeforeNavigate(this.axWebBrowser_BeforeNavigate2);
			// 
			// btnNewCashReturn
			// 
			this.btnNewCashReturn.Location = new System.Drawing.Point(132, 6);
			this.btnNewCashReturn.Name = "btnNewCashReturn";
			this.btnNewCashReturn.Size = new System.Drawing.Size(113, 23);
			this.btnNewCashReturn.TabIndex = 12;
			this.btnNewCashReturn.Text = "New Return";
			this.btnNewCashReturn.UseVisualStyleBackColor = true;
			this.btnNewCashReturn.Click += new System.EventHandler(this.btnNewCashReturn_Click);
			// 
			// PreCashScreen
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.ClientSize = new System.Drawing.Size(810, 596);
			this.Controls.Add(this.webBrowser);
			this.Controls.Add(panel1);
			this.Name = "PreCashScreen";
			this.Padding = new System.Windows.Forms.Padding(5);
			this.ShowInTaskbar = false;
			this.Text = "PreCash Service";
			this.Load += new System.EventHandler(this.PreCashScreen_Load);
			this.Controls.SetChildIndex(this.btnAccept, 0);
			this.Controls.SetChildIndex(panel1, 0);
			this.Controls.SetChildIndex(this.webBrowser, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
			panel1.ResumeLayout(false);
			this.panelTest.ResumeLayout(false);
			this.panelAddCustomer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).EndInit();
			panelRefresh.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
