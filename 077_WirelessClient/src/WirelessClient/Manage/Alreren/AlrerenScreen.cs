/*
 * Hosts an embedded browser that opens a configured external service page and checks each loaded
 * document for a configured marker. When the marker appears, it sends the page HTML to a remote
 * parsing service and turns the reply into sale or return lines on a cash register.
 * BeforeNavigate2 stores the browser object whose Document is later read by DocumentComplete,
 * StartParse and logoff. CreateSale runs StartParse on a worker thread and pumps messages until it
 * ends, then ProcessResult reads the shared response field on the UI thread. Popups open as new
 * instances sharing the same cash register, and closing the form clicks a logout link before
 * pumping messages for five seconds.
 */
using ValnoLia.Service.Alreren.Contract;
using MelreVex.Windows.Forms;
using MelreVex.Wireless;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Common.Dialogs;
using MelreVex.Wireless.Client.Common.Forms;
using MelreVex.Wireless.Client.Sales;
using MelreVex.Wireless.Documents.Sales;
using mshtml;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using QUAVIRA.SimpleWebBrowser;
using AxSHDocVw;
using SHDocVw;


namespace WirelessClient.Manage.Alreren
{
	public class AlrerenScreen : WirelessBaseForm
	{
		#region private members
		/// <summary>
		/// Written by StartParse on the worker thread and read by ProcessResult once that thread
		/// has completed; null means no usable reply, and ProcessResult then only logs.
		/// </summary>
		private ValnoLia.Service.Alreren.Contract.AlrerenResponseMessage response=null;
		/// <summary>
		/// May be null; CreateSale and ProcessResult skip all register work in that case, and
		/// ProcessResult can replace it with a newly opened register.
		/// </summary>
		private ICashRegister _documentCashRegister = null;
		/// <summary>
		/// Set by axWebBrowser_NewWindow2 before the new form is shown, so that Load skips
		/// navigating and BeforeNavigate2 docks the browser to fill the window.
		/// </summary>
		public bool IsPopup = false;
		/// <summary>
		/// Guards increments of the static bundle counter, which every AlrerenScreen instance
		/// shares.
		/// </summary>
		private static object lock_obj = new object();
		/// <summary>
		/// Starts at 1 and only grows; the same value groups a payment line with its fee line on
		/// the register.
		/// </summary>
		private static int bundle = 1;
		#endregion
               
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel pnlControl;
		private System.Windows.Forms.Panel panelRefresh;
		private System.Windows.Forms.Button btnRefresh;
		private QUAVIRA.SimpleWebBrowser.SimpleWebBrowser simpleWebBrowser1;
		/// <summary>
		/// Raised from OnParseFinished on the worker thread; CreateSale attaches the wait dialog's
		/// handler only for the duration of one parse.
		/// </summary>
		public event EventHandler ParseFinished;
		/// <summary>
		/// Read from the external service settings when the instance is constructed, before either
		/// constructor body runs.
		/// </summary>
		private string _loginPage = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(wscommon.ApplicationProtocol.SERVICE_ALREREN , "URL");

		/// <summary>
		/// Leaves the cash register null, so a final page reached in this instance is parsed but
		/// adds no register lines.
		/// </summary>
		public AlrerenScreen()
		{
			InitializeComponent();
			this.Text = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(wscommon.ApplicationProtocol.SERVICE_ALREREN , "TITLE");
		}

		/// <summary>
		/// MdiParent is assigned before InitializeComponent, making the screen a child window of
		/// the application client.
		/// </summary>
		public AlrerenScreen(ApplicationClient applicationClient , ICashRegister documentCashRegister)
		{
			this.applicationClient = applicationClient;
			this.MdiParent = applicationClient;
			_documentCashRegister = documentCashRegister;
			InitializeComponent();
			this.Text = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(wscommon.ApplicationProtocol.SERVICE_ALREREN , "TITLE");
            
		}

		private void AlrerenScreen_Load(object sender, System.EventArgs e)
		{
			// Removing the handler before adding it keeps a single DocumentComplete subscription
			// if Load runs again.
			this.simpleWebBrowser1.axWebBrowser.DocumentComplete -= new AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEventHandler(axWebBrowser_DocumentComplete);
			this.simpleWebBrowser1.axWebBrowser.DocumentComplete += new AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEventHandler(axWebBrowser_DocumentComplete);
			this.simpleWebBrowser1.axWebBrowser.NewWindow2 += new AxSHDocVw.DWebBrowserEvents2_NewWindow2EventHandler(axWebBrowser_NewWindow2);
            


			// A popup receives its document from the page through ppDisp, so navigating to the
			// login page here would replace that document.
			if(!IsPopup)
			{
				simpleWebBrowser1.GoToURL(_loginPage);
			}
		}

		private void btnRefresh_Click(object sender, EventArgs e)
		{
			// Refresh2 takes its level as a by-reference object, so the enum value is boxed as an
			// int first.
			object location = (int)SHDocVw.RefreshConstants.REFRESH_NORMAL;
			this.simpleWebBrowser1.axWebBrowser.Refresh2(ref location);
		}


		private void axWebBrowser_NewWindow2(object sender, DWebBrowserEvents2_NewWindow2Event e)
		{
			// Closes the popup form that the helper finds for the dispatch object, or the active
			// form when none is found, before building the replacement screen.
			Form frm = SimpleWebBrowser.GetPopupForm(e.ppDisp);
			if (frm != null) frm.Close();
			else ActiveForm.Close();
			AlrerenScreen frmNewFrame = new AlrerenScreen(applicationClient , _documentCashRegister);
			frmNewFrame.StartPosition = FormStartPosition.CenterScreen;
			frmNewFrame.simpleWebBrowser1.axWebBrowser.Left = 0;
			frmNewFrame.simpleWebBrowser1.axWebBrowser.Top = 0;
			frmNewFrame.simpleWebBrowser1.axWebBrowser.Dock = DockStyle.Fill;
			frmNewFrame.ClientSize = new Size(500, 400);
			frmNewFrame.simpleWebBrowser1.axWebBrowser.RegisterAsBrowser = true;
			frmNewFrame.IsPopup = true;
            
			// Handing the new form's browser back through ppDisp makes the page's popup open
			// inside a AlrerenScreen that shares the same cash register, so a final page reached in
			// the popup also creates a sale.
			e.ppDisp = frmNewFrame.simpleWebBrowser1.axWebBrowser.Application;
			frmNewFrame.Visible = true;
		}

		private void axWebBrowser_BeforeNavigate2(DWebBrowserEvents2_BeforeNavigate2Event e)
		{
			// Wraps the navigating dispatch object as a WebBrowserClass; DocumentComplete,
			// StartParse and logoff all read Document from this saved object rather than from the
			// event sender.
			this.simpleWebBrowser1.SavedWebBrowser = (SHDocVw.WebBrowserClass)Marshal.CreateWrapperOfType(e.pDisp,typeof(WebBrowserClass));
			if (this.IsPopup)
			{
				this.simpleWebBrowser1.axWebBrowser.Left = 0;
				this.simpleWebBrowser1.axWebBrowser.Top = 0;
				this.simpleWebBrowser1.axWebBrowser.Dock = DockStyle.Fill;
			}
		}

		private void axWebBrowser_DocumentComplete(object sender, DWebBrowserEvents2_DocumentCompleteEvent e)
		{
			// A document that is not an IHTMLDocument2 is logged with its runtime type name and
			// otherwise ignored.
			mshtml.IHTMLDocument2 doc = simpleWebBrowser1.SavedWebBrowser.Document as mshtml.IHTMLDocument2 ;
			if (doc == null)
			{
				ApplicationClient.WriteToDebugLog("Error cast web document to mshtml.IHTMLDocument2 interface!"); 
				Type tp = simpleWebBrowser1.SavedWebBrowser.Document.GetType();
				ApplicationClient.WriteToDebugLog("Document class name - " + tp.Name);
				return;
			}
			string pageContent = doc.body.innerHTML;

			// Every completed document is checked, so each load of a page that contains the marker
			// starts a new parse and adds lines again.
			if(IsFinalPage(pageContent))
			{
				ApplicationClient.WriteToDebugLog("We are find final page.");
				this.CreateSale();
			}
		}


		private void AlrerenScreen_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Hides the form, then logoff clicks the logout link; the loop pumps Windows messages
			// for 5000 ms so that click can navigate before the form is torn down.
			this.Visible = false;
			logoff();
			long oldTicks = DateTime.Now.Ticks;
			while ( new TimeSpan(DateTime.Now.Ticks-oldTicks).TotalMilliseconds<5000)
			{
				Application.DoEvents();
			}            
		}

		/// <summary>
		/// Runs on the UI thread from DocumentComplete and blocks it until both the parse and the
		/// register update are finished.
		/// </summary>
		void CreateSale()
		{
			try
			{
				WaitDialog waitDialg = new WaitDialog(ResManager.GetString(ResourceMessage.Waiting) , false , ApplicationClient.Instance);
				// Subscribed before Parse starts, so the dialog gets the finish event even if the
				// worker ends at once.
				ParseFinished += waitDialg.OnWaitFinished;

				if(_documentCashRegister != null)
					_documentCashRegister.BeginUpdate();
				IAsyncResult ar = Parse();
				// StartParse calls Invoke on this form for its dialogs, so the UI thread has to
				// keep pumping messages until the async result completes or the worker would
				// block.
				DoModal(waitDialg);
				while (!ar.IsCompleted)Application.DoEvents();
				ParseFinished -= waitDialg.OnWaitFinished;

				// Runs only after the worker has finished, so reading response here does not race
				// with StartParse.
				ProcessResult();
			}
            catch(Exception exc)
			{
				ApplicationClient.WriteExceptionToLog(exc);
			}
			finally
			{
				if(_documentCashRegister != null)
					_documentCashRegister.EndUpdate();
			}
			
		}

		/// <summary>
		/// BeginInvoke runs StartParse on a thread-pool thread and passes the delegate as the async
		/// state, so OnParseFinished can call EndInvoke on it.
		/// </summary>
		IAsyncResult Parse()
		{
			StartParseDelegate del = new StartParseDelegate(StartParse);
            
			AsyncCallback callback = new AsyncCallback(OnParseFinished);
			return del.BeginInvoke(callback,del);
		}

		private delegate void StartParseDelegate();

		/// <summary>
		/// Runs off the UI thread; it fills a request from the page HTML and the current store and
		/// user, then calls the parsing service until it gets a reply or the user gives up.
		/// </summary>
		private void StartParse()
		{
			try
			{
				AlrerenRequestMessage request = new AlrerenRequestMessage();
				if ((simpleWebBrowser1.SavedWebBrowser == null) || (simpleWebBrowser1.SavedWebBrowser.Document == null))
				{
					ApplicationClient.WriteToDebugLog("Web document is null!");
					return;
				}
				IHTMLDocument2 doc = simpleWebBrowser1.SavedWebBrowser.Document as IHTMLDocument2 ;
				if (doc == null)
				{
					ApplicationClient.WriteToDebugLog("Error cast web document to mshtml.IHTMLDocument2 interface!");
					this.Close();
					return;
				}
				string pageContent = doc.body.innerHTML;                
                
				request.PageContent = pageContent;
				request.storeID = ApplicationClient.Instance.UserDefaultStore;                
				request.userName = ApplicationClient.Instance.UserName;
				request.userID = ValnoLia.Documents.UI.WorkspaceCore.GetCurrentLoginedUserID();
                
				// Repeats the same request while response is null; a WirelessException shows its
				// message and closes the form, any other failure asks Retry or Cancel, and Cancel
				// closes the form.
				do
				{
					try
					{
						DaldeNo.Api.WirelessSvcClient<ValnoLia.Service.Alreren.Contract.IAlrerenService> alrerenService = WirelessSystemDomain.CurrentWirelessDomain.
							SessionManager.GetWirelessSvcClient<ValnoLia.Service.Alreren.Contract.IAlrerenService>();
						// The call is made through a service client fetched anew on each attempt
						// from the current domain's session manager.
						response  = alrerenService.ServiceOperation<ValnoLia.Service.Alreren.Contract.AlrerenResponseMessage>
							(o => o.ParsePageContent(request));
					}
					catch(WirelessException wExc)
					{
						ApplicationClient.WriteExceptionToLog(wExc);
						response = null;
						this.Invoke(new MethodInvoker(() => MessageBox.Show(this,wExc.Message,ResManager.DefaultMessageCaption,
							MessageBoxButtons.OK,MessageBoxIcon.Error)));
						this.Invoke(new MethodInvoker(this.Close));
						return;
					}
					catch(Exception ep)
					{
						ApplicationClient.WriteExceptionToLog(ep);
						response = null;

						// The Func overload of Invoke returns the user's choice from the UI thread
						// as a DialogResult, which is cast back here.
						DialogResult dr = (DialogResult)this.Invoke(new Func<DialogResult>(() => MessageBox.Show( this,ResManager.GetString(ResourceMessage.ErrorOccuredDoUWantToRetry),
							ResManager.DefaultMessageCaption,MessageBoxButtons.RetryCancel,MessageBoxIcon.Question)));
						if(DialogResult.Cancel == dr)
						{
							this.Invoke(new MethodInvoker(this.Close));
							return;
						}
					}
				}
				while(response == null);				
				
			}
			catch(Exception exc)
			{
                ApplicationClient.WriteExceptionToLog(exc);
			}
			finally
			{
				GC.Collect();
				GC.WaitForPendingFinalizers();
				GC.Collect();
			}

		}

		/// <summary>
		/// Turns response into register lines: a Sale reply with at least one payment adds sale
		/// lines, a ReturnGoods reply with a cancellation adds return lines, and any other reply
		/// adds nothing.
		/// </summary>
		void ProcessResult()
		{
			try
			{
				if(response == null)
				{
					ApplicationClient.WriteToDebugLog("We are didn't received response from Server");
					return;
				}
				if(_documentCashRegister != null)
				{
					ICashRegister cashRegister;
					try
					{
						// Looks up the register by the session identity of _documentCashRegister;
						// a failed lookup is logged and closes this screen.
						cashRegister =  CashRegisterProcessComponent.GetCashRegister(_documentCashRegister.SessionIdentity , true ,false);
					}
					catch(Exception e)
					{
						ApplicationClient.WriteExceptionToLog(e);
						this.Close();
						return;
					}

					if((ValnoLia.Service.Alreren.Contract.PaymentType.Sale == response.paymentType)
						&& (0 < response.payments.Count))
					{
						// When the register is in Return or another non-Sale mode, the user is
						// told, the old register's update is ended, and a new register is opened
						// and put into Sale mode.
						if(CashRegisterModeType.Sale != cashRegister.Mode)
						{
							string afterWord ;
							if(CashRegisterModeType.Return == cashRegister.Mode)
							{
								afterWord = GetLocalizedString("ReturnWord");
							}
							else
							{
								afterWord = GetLocalizedString("ExchangeWord");
							}
							// The message template is filled with the Sale word, the word for the
							// current mode, and the Sale word again.
							MessageBox.Show(this,string.Format(ResManager.GetString(ResourceMessage.AfterOpenAnotherWindow),GetLocalizedString("SaleWord"), 
								afterWord , GetLocalizedString("SaleWord")) ,ResManager.DefaultMessageCaption,
								MessageBoxButtons.OK, MessageBoxIcon.Information);

							try
							{
								_documentCashRegister.EndUpdate();
								_documentCashRegister = CashRegisterProcessComponent.GetCashRegister(true);
								_documentCashRegister.BeginUpdate();
								if(_documentCashRegister == null)
								{
									ApplicationClient.WriteToDebugLog("Can't open new Cash Register Window!");
									this.Close();
									return;
								}
								cashRegister =  CashRegisterProcessComponent.GetCashRegister(_documentCashRegister.SessionIdentity , true , false);
							}
							catch(Exception exc1)
							{
								ApplicationClient.WriteExceptionToLog(exc1);
								this.Close();
								return;
							}
							cashRegister.Open(CashRegisterModeType.Sale);
							cashRegister.Open(CashRegisterModeType.Sale);
						}
            
						// The cast assumes the register object returned by the lookup is also a
						// CashRegisterForm.
						FormManager.ActivateForm((CashRegisterForm)cashRegister);


						// Each payment adds one service line for its own ProductID and price under
						// the current bundle value.
						foreach(var nextElement in response.payments)
						{
							string description = nextElement.paymentDescription;
							cashRegister.AddProduct(nextElement.ProductID ,bundle,description ,1,nextElement.netPaymentPrice,InventoryType.Service ,null ,0 ,"", "" , nextElement.netPaymentPrice ,nextElement.netPaymentCost);

							// A fee line is added only for FeeType.Ta. It uses the shared
							// AlrerenProductID rather than the payment's own product, and the same
							// bundle as the payment it belongs to.
							if (ValnoLia.Service.Alreren.Contract.FeeType.Ta == nextElement.feeType)
							{
								description = nextElement.feeDescription;
								cashRegister.AddProduct(response.AlrerenProductID, bundle, description, 1 , nextElement.feePrice,InventoryType.Service ,null ,0 ,"", "" , nextElement.feeMinPrice, nextElement.feeCost);
							}
							// bundle is static and shared by every open AlrerenScreen, so it is
							// incremented under lock_obj. Each payment, together with its optional
							// fee line, gets its own bundle number: two payments add lines under
							// bundles n and n+1, and the next screen starts at n+2.
							lock(lock_obj)
							{
								bundle++;
							}
						}
					}
					else if((ValnoLia.Service.Alreren.Contract.PaymentType.ReturnGoods == response.paymentType) && (null != response.paymentCancellation))
					{ 
						// Mirrors the sale branch: a register not in Return mode is replaced by a
						// new one opened in Return mode.
						if(CashRegisterModeType.Return != cashRegister.Mode)
						{
							string afterWord ;
							if(CashRegisterModeType.Sale == cashRegister.Mode)
							{
								afterWord = GetLocalizedString("SaleWord");
							}
							else
							{
								afterWord = GetLocalizedString("ExchangeWord");
							}

							MessageBox.Show(this,string.Format(ResManager.GetString(ResourceMessage.AfterOpenAnotherWindow),GetLocalizedString("ReturnWord"), 
								afterWord , GetLocalizedString("ReturnWord")) ,ResManager.DefaultMessageCaption,
								MessageBoxButtons.OK, MessageBoxIcon.Information);

							try
							{
								_documentCashRegister.EndUpdate();
								_documentCashRegister = CashRegisterProcessComponent.GetCashRegister(true);
								_documentCashRegister.BeginUpdate();
								if(_documentCashRegister == null)
								{
									ApplicationClient.WriteToDebugLog("Can't open new Cash Register Window!");
									this.Close();
									return;
								}
								cashRegister =  CashRegisterProcessComponent.GetCashRegister(_documentCashRegister.SessionIdentity , true , false);
							}
							catch(Exception exc1)
							{
								ApplicationClient.WriteExceptionToLog(exc1);
								this.Close();
								return;
							}

							cashRegister.Open(CashRegisterModeType.Return);
							cashRegister.Open(CashRegisterModeType.Return);
						}
						FormManager.ActivateForm((CashRegisterForm)cashRegister);


						string description = response.paymentCancellation.paymentDescription;
						cashRegister.AddReturn(bundle,response.paymentCancellation.ProductID,description,
							string.Empty ,1,response.paymentCancellation.netPaymentPrice,decimal.Zero,decimal.Zero,decimal.Zero,0,response.paymentCancellation.netPaymentCost,false
							,InventoryType.Service,0,response.paymentCancellation.netPaymentPrice,String.Empty);


						// As with sales, the fee return line uses the shared AlrerenProductID and
						// is added only for FeeType.Ta.
						if(ValnoLia.Service.Alreren.Contract.FeeType.Ta == response.paymentCancellation.feeType)
						{
							description = response.paymentCancellation.feeDescription;
							cashRegister.AddReturn(bundle,response.AlrerenProductID,description,
								string.Empty ,1,response.paymentCancellation.feePrice,decimal.Zero,decimal.Zero,decimal.Zero,0,response.paymentCancellation.feeCost,false
								,InventoryType.Service , 0 , response.paymentCancellation.feeMinPrice,String.Empty);
						}
						lock(lock_obj)
						{
							bundle++;
						}
					}
				}
			}
			catch(Exception exc)
			{
				ApplicationClient.WriteExceptionToLog(exc);				
			}
			finally
			{
				GC.Collect();
				GC.WaitForPendingFinalizers();
				GC.Collect();
			}
		}

		/// <summary>
		/// Runs on the worker thread after StartParse; it raises ParseFinished first so the wait
		/// dialog is told, then EndInvoke rethrows anything StartParse let escape, which is logged
		/// here.
		/// </summary>
		private void OnParseFinished(IAsyncResult result)
		{
			try
			{
				if (ParseFinished != null)
					ParseFinished(this, new EventArgs());
				StartParseDelegate caller = (StartParseDelegate)result.AsyncState;
				caller.EndInvoke(result);
			}
			catch (Exception exc)
			{
				ApplicationClient.WriteExceptionToLog(exc);
			}
		}

		/// <summary>
		/// The configured pattern falls back to a built-in marker when it is empty; both strings
		/// are upper-cased, so the match ignores case, e.g. a pattern of "abc" matches a page
		/// containing "ABC".
		/// </summary>
		private bool IsFinalPage(string pageContent)
		{
			string pattern = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(wscommon.ApplicationProtocol.SERVICE_ALREREN , "PATTERN");

			if(string.Empty == pattern)pattern = @"<!--<textarea name=""POS""><POS><transactions><transaction>";
			if(pageContent.ToUpper().IndexOf(pattern.ToUpper() , 0) != -1)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Walks every element in the saved document: an element whose name is "nav6" has its
		/// parent anchor clicked and the walk goes on, while the first anchor whose title or class
		/// name is "logout", in any case, is clicked and ends the walk.
		/// </summary>
		private void logoff()
		{
			mshtml.IHTMLDocument2 document = simpleWebBrowser1.SavedWebBrowser.Document as mshtml.IHTMLDocument2;
			for (int ind = 0; ind < document.all.length; ind++)
			{
				var el = document.all.item(ind, "") as mshtml.IHTMLElement;
				var attribute = el.getAttribute("name", 0);
				if (attribute != null)
				{
					String attr = attribute.ToString();
					if (!String.IsNullOrEmpty(attr) && "nav6" == attr)
					{
						var link = el.parentElement as mshtml.HTMLAnchorElement;
						if (link != null) link.click();
					}
				}

				// The class name is only checked for anchors that also have a non-null title.
				if (el is mshtml.HTMLAnchorElement && el.title != null)
				{
					if ("logout" == el.title.ToLower() || (el.className != null && "logout" == el.className.ToLower()))
					{
						mshtml.HTMLAnchorElement link = el as mshtml.HTMLAnchorElement;
						if (link != null)
						{
							link.click();
							break;
						}
					}
					
				}
			}

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed designer components are released; the browser control is disposed with
			// the form's control collection by the base class.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlrerenScreen));
			this.pnlControl = new System.Windows.Forms.Panel();
			this.panelRefresh = new System.Windows.Forms.Panel();
			this.btnRefresh = new System.Windows.Forms.Button();
			this.simpleWebBrowser1 = new QUAVIRA.SimpleWebBrowser.SimpleWebBrowser();
			((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
			this.pnlControl.SuspendLayout();
			this.panelRefresh.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnAccept
			// 
			this.btnAccept.Location = new System.Drawing.Point(16, 360);
			// 
			// pnlControl
			// 
			this.pnlControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.pnlControl.Controls.Add(this.panelRefresh);
			this.pnlControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlControl.Location = new System.Drawing.Point(5, 5);
			this.pnlControl.Name = "pnlControl";
			this.pnlControl.Size = new System.Drawing.Size(782, 35);
			this.pnlControl.TabIndex = 5;
			// 
			// panelRefresh
			// 
			this.panelRefresh.Controls.Add(this.btnRefresh);
			this.panelRefresh.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelRefresh.Location = new System.Drawing.Point(0, 0);
			this.panelRefresh.Name = "panelRefresh";
			this.panelRefresh.Size = new System.Drawing.Size(139, 35);
			this.panelRefresh.TabIndex = 7;
			// 
			// btnRefresh
			// 
			this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
			this.btnRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnRefresh.Location = new System.Drawing.Point(6, 7);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new System.Drawing.Size(127, 23);
			this.btnRefresh.TabIndex = 4;
			this.btnRefresh.Text = "Refresh";
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// simpleWebBrowser1
			// 
			this.simpleWebBrowser1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.simpleWebBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.simpleWebBrowser1.Location = new System.Drawing.Point(5, 40);
			this.simpleWebBrowser1.Name = "simpleWebBrowser1";
			this.simpleWebBrowser1.OnErrorText = "The service is currently unavailable ";
			this.simpleWebBrowser1.Size = new System.Drawing.Size(782, 553);
			this.simpleWebBrowser1.TabIndex = 6;
			this.simpleWebBrowser1.WindowMode = QUAVIRA.SimpleWebBrowser.SimpleWebBrowser.WINDOW_MODE.RUN_ACTX;
			this.simpleWebBrowser1.BeforeNavigateEvent += new QUAVIRA.SimpleWebBrowser.SimpleWebBrowser.onBeforeNavigate(this.axWebBrowser_BeforeNavigate2);
			// 
			// AlrerenScreen
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.ClientSize = new System.Drawing.Size(792, 598);
			this.Controls.Add(this.simpleWebBrowser1);
			this.Controls.Add(this.pnlControl);
			this.Name = "AlrerenScreen";
			this.Padding = new System.Windows.Forms.Padding(5);
			this.ShowInTaskbar = false;
			this.Text = "Alreren Service";
			this.Load += new System.EventHandler(this.AlrerenScreen_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AlrerenScreen_FormClosed);
			this.Controls.SetChildIndex(this.btnAccept, 0);
			this.Controls.SetChildIndex(this.pnlControl, 0);
			this.Controls.SetChildIndex(this.simpleWebBrowser1, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
			this.pnlControl.ResumeLayout(false);
			this.panelRefresh.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
