/*
 * Collects one bill payment for a customer and hands it to a cash register as two sale lines. The
 * constructor stores the customer, biller, bill and account number and builds the name on the
 * bill. On load, UpdateData fills the fields; if only the bill is known, GetBiller fetches the
 * biller, and its finish handler calls UpdateData again. Pay validates the editable fields, shows
 * a notice for the biller type, then opens a register, adds a payment line and a charge line and
 * shows the register modally. The register's saved and finish events set TenderComplete and close
 * this form.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Xml.XPath;
using Infragistics.Win.UltraWinEditors;
using System.Text;

using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Common.Forms;
using MelreVex.Wireless.Client.Common.Dialogs;
using MelreVex.Wireless.Client.Sales;
using MelreVex.Wireless.Business.Entities.BillPayment;
using MelreVex.Wireless.Business.Dictionaries;
using Customer = MelreVex.Wireless.Business.Dictionaries.Customer;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Documents.Sales;
using WW.Controls;
using Infragistics.Win.UltraWinEditors;

namespace WirelessClient.Manage.BillPayment
{
	/// <summary>
	/// Form for paying a customer's bill through the cash register.
	/// </summary>
	public class MakePayment : ModalForm
	{
		private Label _lblBillerName;
		private Label _lblFriendlyName;
		private Label _lblCustomerName;
		private Label _lblAccountNumber;
		private Label _lblDueDate;
		public  UltraDateTimeEditor _dteDueDate;
		private Label _lblPaymentAmount;
		private CurrencyBox _curbCost;
		private Button _btnClose;
		private Button _btnPay;

		private Customer _customer;
		private int _evbeLixCustomerID;


		BillerEntity _biller;
		BillEntity _bill;
		private TextBox _tbCustomerName;
		private TextBox _tbAccountNumber;
		private TextBox _tbFriendlyName;
		private TextBox _tbBillerName;
		 
		string _nameOnBill;

		bool _tenderComplete;
		/// <summary>
		/// Set only by OnTenderComplete, so after this form closes a caller can tell whether the
		/// register saved the document.
		/// </summary>
		public bool TenderComplete
		{
			get{return _tenderComplete;}
			set{_tenderComplete = value;}
		}

		private Label _lblSeparator;
		private System.ComponentModel.Container contComponents;
		private string _accountNumber = "";


		/// <summary>
		/// Returns the bill given to the constructor; nothing in this form replaces it.
		/// </summary>
		public BillEntity CurrentBill
		{
			get { return _bill; }
		}


		/// <summary>
		/// Lets UpdateData queue itself onto the UI thread through BeginInvoke.
		/// </summary>
		private delegate void UpdateDataDelegate();


		public MakePayment(Customer customer, int evbeLixCustomerID, BillerEntity biller,
						   BillEntity bill, string accountNumber)
		{
			MdiParent = ApplicationClient.Instance;
			InitializeComponent();
			this._customer = customer;
			this._evbeLixCustomerID = evbeLixCustomerID;
			this._biller = biller;
			this._bill = bill;
			this._accountNumber = accountNumber;

			// First and last names each get a trailing space when non-empty, and MI is appended as
			// is. For example, "Ann", "Lee" and "" give "Ann Lee ".
			_nameOnBill = "";
			string sName;
			
			sName = _customer.FirstName;
			if(sName.Length > 0)	
				_nameOnBill = sName + " ";

			sName = _customer.LastName;
			if(sName.Length > 0)
				_nameOnBill = _nameOnBill + sName + " ";

			// The cast gives null when MI is not a string, so null is checked before Length.
			sName = _customer.MI;
			if(sName != null && sName.Length > 0)
				_nameOnBill += sName;

			// Starts the due-date editor at the current date and time instead of the designer's
			// value.
			_dteDueDate.DateTime = DateTime.Now;
		}



		private void GetBiller(int BillerID)
		{
			// Handlers are attached before GetBiller starts the request, so an early finish still
			// reaches this form. The shared finished event ends the wait dialog, and an abort goes
			// to OnGetBillerAbort.
			WaitDialog dialog = new WaitDialog("Receiving biller info.\n\rPlease Wait...", true, ApplicationClient.Instance);
			BillPaymentOperation.BillPaymentOperationFinished += new EventHandler(dialog.OnWaitFinished);
			BillPaymentOperation.GetBillerFinished += new BillerActionHandler(OnGetBillerFinished);
			BillPaymentOperation.GetBiller(BillerID);

			dialog.OperationAbort += new EventHandler(OnGetBillerAbort);
			this.DoModal(dialog);
		}

		private void OnGetBillerFinished(object sender, BillerActionEventArgs ea)
		{
			// The event is reached through the type rather than an instance, so the handler
			// removes itself on first use and later biller requests do not update this form.
			BillPaymentOperation.GetBillerFinished -= new BillerActionHandler(OnGetBillerFinished);
			_biller = ea.Biller;

			this.UpdateData();
		}



		private void OnGetBillerAbort(object sender, System.EventArgs ea)
		{
			// Required at error to close dialogs correctly
			((WaitDialog)sender).OperationAbort -= new EventHandler(OnGetBillerAbort);

			BillPaymentOperation.GetBillerFinished -= new BillerActionHandler(OnGetBillerFinished);

			// With no biller the payment cannot proceed, so the dock hold is released and the form
			// closes, in the same order as OnTenderComplete.
			this.UnlockDock();
			this.Close();
		}



		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(contComponents != null)
				{
					contComponents.Dispose();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MakePayment));
			this._btnPay = new Button();
			this._btnClose = new Button();
			this._lblFriendlyName = new Label();
			this._lblCustomerName = new Label();
			this._lblAccountNumber = new Label();
			this._tbCustomerName = new TextBox();
			this._tbAccountNumber = new TextBox();
			this._lblDueDate = new Label();
			this._dteDueDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this._lblPaymentAmount = new Label();
			this._tbFriendlyName = new TextBox();
			this._curbCost = new WW.Controls.CurrencyBox();
			this._tbBillerName = new TextBox();
			this._lblBillerName = new Label();
			this._lblSeparator = new Label();
			((System.ComponentModel.ISupportInitialize)(this._dteDueDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._curbCost)).BeginInit();
			this.SuspendLayout();
			// 
			// _btnPay
			// 
			this._btnPay.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
			this._btnPay.Image = ((System.Drawing.Image)(resources.GetObject("_btnPay.Image")));
			this._btnPay.ImageAlign = ContentAlignment.MiddleLeft;
			this._btnPay.Location = new System.Drawing.Point(104, 248);
			this._btnPay.Name = "_btnPay";
			this._btnPay.Size = new System.Drawing.Size(88, 24);
			this._btnPay.TabIndex = 13;
			this._btnPay.Text = "Pay";
			this._btnPay.Click += new System.EventHandler(_btnPay_Click);

			// 
			// _btnClose
			// 
			this._btnClose.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
			this._btnClose.DialogResult = DialogResult.Cancel;
			this._btnClose.Image = ((System.Drawing.Image)(resources.GetObject("_btnClose.Image")));
			this._btnClose.ImageAlign = ContentAlignment.MiddleLeft;
			this._btnClose.Location = new System.Drawing.Point(200, 248);
			this._btnClose.Name = "_btnClose";
			this._btnClose.Size = new System.Drawing.Size(96, 24);
			this._btnClose.TabIndex = 14;
			this._btnClose.Text = "Cancel";
			this._btnClose.Click += new EventHandler(_btnClose_Click);
			// 
			// lblFriendlyName
			// 
			this._lblFriendlyName.Location = new System.Drawing.Point(8, 52);
			this._lblFriendlyName.Name = "_lblFriendlyName";
			this._lblFriendlyName.Size = new System.Drawing.Size(88, 16);
			this._lblFriendlyName.TabIndex = 2;
			this._lblFriendlyName.Text = "&Friendly Name :";
			this._lblFriendlyName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _lblCustomerName
			// 
			this._lblCustomerName.Location = new System.Drawing.Point(8, 96);
			this._lblCustomerName.Name = "_lblCustomerName";
			this._lblCustomerName.Size = new System.Drawing.Size(96, 16);
			this._lblCustomerName.TabIndex = 4;
			this._lblCustomerName.Text = "&Customer Name :";
			this._lblCustomerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _lblAccountNumber
			// 
			this._lblAccountNumber.Location = new System.Drawing.Point(8, 140);
			this._lblAccountNumber.Name = "_lblAccountNumber";
			this._lblAccountNumber.Size = new System.Drawing.Size(96, 16);
			this._lblAccountNumber.TabIndex = 6;
			this._lblAccountNumber.Text = "&Account Number :";
			this._lblAccountNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _tbCustomerName
			// 
			this._tbCustomerName.Location = new System.Drawing.Point(8, 112);
			this._tbCustomerName.Name = "_tbCustomerName";
			this._tbCustomerName.ReadOnly = true;
			this._tbCustomerName.Size = new System.Drawing.Size(184, 20);
			this._tbCustomerName.TabIndex = 5;
			this._tbCustomerName.TabStop = false;
			this._tbCustomerName.Text = "";
			// 
			// _tbAccountNumber
			// 
			this._tbAccountNumber.Location = new System.Drawing.Point(8, 156);
			this._tbAccountNumber.Name = "_tbAccountNumber";
			this._tbAccountNumber.Size = new System.Drawing.Size(184, 20);
			this._tbAccountNumber.TabIndex = 7;
			this._tbAccountNumber.Text = "";
			// 
			// lblDueDate
			// 
			this._lblDueDate.Location = new System.Drawing.Point(8, 184);
			this._lblDueDate.Name = "_lblDueDate";
			this._lblDueDate.Size = new System.Drawing.Size(64, 16);
			this._lblDueDate.TabIndex = 8;
			this._lblDueDate.Text = "Due &Date :";
			this._lblDueDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _dteDueDate
			// 
			this._dteDueDate.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this._dteDueDate.Location = new System.Drawing.Point(72, 182);
			this._dteDueDate.Name = "_dteDueDate";
			this._dteDueDate.Size = new System.Drawing.Size(88, 21);
			this._dteDueDate.TabIndex = 9;
			this._dteDueDate.TabStop = false;
			this._dteDueDate.Value = null;
			// 
			// _lblPaymentAmount
			// 
			this._lblPaymentAmount.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
			this._lblPaymentAmount.Location = new System.Drawing.Point(104, 211);
			this._lblPaymentAmount.Name = "_lblPaymentAmount";
			this._lblPaymentAmount.Size = new System.Drawing.Size(96, 16);
			this._lblPaymentAmount.TabIndex = 10;
			this._lblPaymentAmount.Text = "&Payment Amount:";
			this._lblPaymentAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _tbFriendlyName
			// 
			this._tbFriendlyName.Location = new System.Drawing.Point(8, 68);
			this._tbFriendlyName.Name = "_tbFriendlyName";
			this._tbFriendlyName.Size = new System.Drawing.Size(184, 20);
			this._tbFriendlyName.TabIndex = 3;
			this._tbFriendlyName.Text = "";
			// 
			// _curbCost
			// 
			this._curbCost.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
			this._curbCost.FormatString = "";
			this._curbCost.Location = new System.Drawing.Point(200, 209);
			this._curbCost.MaskInput = "";
			this._curbCost.Name = "_curbCost";
			this._curbCost.Size = new System.Drawing.Size(96, 21);
			this._curbCost.TabIndex = 11;
			// 
			// _tbBillerName
			// 
			this._tbBillerName.Location = new System.Drawing.Point(8, 24);
			this._tbBillerName.Name = "_tbBillerName";
			this._tbBillerName.ReadOnly = true;
			this._tbBillerName.Size = new System.Drawing.Size(184, 20);
			this._tbBillerName.TabIndex = 1;
			this._tbBillerName.TabStop = false;
			this._tbBillerName.Text = "";
			// 
			// _lblBillerName
			// 
			this._lblBillerName.Location = new System.Drawing.Point(8, 8);
			this._lblBillerName.Name = "_lblBillerName";
			this._lblBillerName.Size = new System.Drawing.Size(72, 16);
			this._lblBillerName.TabIndex = 0;
			this._lblBillerName.Text = "&Biller Name :";
			this._lblBillerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _lblSeparator
			// 
			this._lblSeparator.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left) 
				| AnchorStyles.Right);
			this._lblSeparator.BorderStyle = BorderStyle.Fixed3D;
			this._lblSeparator.Location = new System.Drawing.Point(8, 238);
			this._lblSeparator.Name = "_lblSeparator";
			this._lblSeparator.Size = new System.Drawing.Size(288, 2);
			this._lblSeparator.TabIndex = 12;
			// 
			// MakePayment
			// 
			this.AcceptButton = this._btnPay;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this._btnClose;
			this.ClientSize = new System.Drawing.Size(304, 277);
			this.Controls.Add(this._lblSeparator);
			this.Controls.Add(this._tbBillerName);
			this.Controls.Add(this._lblBillerName);
			this.Controls.Add(this._curbCost);
			this.Controls.Add(this._tbFriendlyName);
			this.Controls.Add(this._tbAccountNumber);
			this.Controls.Add(this._tbCustomerName);
			this.Controls.Add(this._lblPaymentAmount);
			this.Controls.Add(this._dteDueDate);
			this.Controls.Add(this._lblDueDate);
			this.Controls.Add(this._lblAccountNumber);
			this.Controls.Add(this._lblCustomerName);
			this.Controls.Add(this._lblFriendlyName);
			this.Controls.Add(this._btnPay);
			this.Controls.Add(this._btnClose);
			this.MinimumSize = new System.Drawing.Size(216, 304);
			this.Name = "MakePayment";
			this.Text = "Make Payment";
			this.Load += new EventHandler(MakePayment_Load);
			this.Controls.SetChildIndex(this._btnClose, 0);
			this.Controls.SetChildIndex(this._btnPay, 0);
			this.Controls.SetChildIndex(this._lblFriendlyName, 0);
			this.Controls.SetChildIndex(this._lblCustomerName, 0);
			this.Controls.SetChildIndex(this._lblAccountNumber, 0);
			this.Controls.SetChildIndex(this._lblDueDate, 0);
			this.Controls.SetChildIndex(this._dteDueDate, 0);
			this.Controls.SetChildIndex(this._lblPaymentAmount, 0);
			this.Controls.SetChildIndex(this._tbCustomerName, 0);
			this.Controls.SetChildIndex(this._tbAccountNumber, 0);
			this.Controls.SetChildIndex(this._tbFriendlyName, 0);
			this.Controls.SetChildIndex(this._curbCost, 0);
			this.Controls.SetChildIndex(this._lblBillerName, 0);
			this.Controls.SetChildIndex(this._tbBillerName, 0);
			this.Controls.SetChildIndex(this._lblSeparator, 0);
			((System.ComponentModel.ISupportInitialize)(this._dteDueDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._curbCost)).EndInit();
			this.ResumeLayout(false);

		}


		#endregion




		private void UpdateData()
		{

			// Callbacks from GetBiller may arrive off the UI thread; in that case the same method
			// is queued with BeginInvoke and returns at once.
			if(!InvokeRequired)
			{
				// Update Biller info

				if(_biller != null)
				{
					_tbBillerName.Text = _biller.Name;
					// The constructor's account number is shown only when a biller is known, and a
					// known bill overwrites it below.
					this._tbAccountNumber.Text = _accountNumber;

				}

				// Update customer info

				_tbCustomerName.Text = _nameOnBill;
				
				// Update Account info

				if(_bill != null)
				{

					// For an existing bill, its stored friendly name and account number replace
					// the typed ones and become read-only, so validation then sees the bill's
					// values.
					_tbFriendlyName.Text = _bill.FriendlyName;
					_tbAccountNumber.Text = _bill.AccountNumber;

					// Can't modify the account number or change the friendly name

					_tbFriendlyName.ReadOnly = true;
					_tbFriendlyName.TabStop = false;
					_tbAccountNumber.ReadOnly = true;
					_tbAccountNumber.TabStop = false;


				}

			}
			else
			{

				UpdateDataDelegate ff = new UpdateDataDelegate(UpdateData);
				this.BeginInvoke(ff);
			}
		}



		private MelreVex.Wireless.Business.Sales.ProductDescription[] SearchProducts(int[] productIDs)
		{
			// The lookup is filtered by the user's default store. The as-cast yields null if the
			// call returns anything other than a description array.
			Hashtable Params = new Hashtable();
			Params["ProductID"] = productIDs;
			Params["StoreID"] = new int[]{ApplicationClient.Instance.UserDefaultStore};

			return TransportFacade.CallDac("CashRegister.ReceiveProductDescription", Params)
					as MelreVex.Wireless.Business.Sales.ProductDescription[];
		}



		private void _btnPay_Click(object sender, EventArgs e)
		{

			// Nothing reaches the register unless every field passes. ShowPaymentInfo reads
			// _biller.Type, so a biller must be loaded by this point.
			if(!ValidateAllEditableField()) return;
			
			ShowPaymentInfo();
			MakePaymentInCashRegister();
		}


		private bool ValidateAllEditableField()
		{
			// Fields are checked in screen order, and the first failure shows its message and
			// takes focus. Blank or caret-containing text fails.
			if(_tbFriendlyName.Text.Trim()  == "" || _tbFriendlyName.Text.IndexOf('^') >= 0)
			{
				MessageBox.Show(ResManager.GetString(ResourceMessage.BPInputFriendlyName),ResManager.DefaultMessageCaption,MessageBoxButtons.OK,MessageBoxIcon.Warning);
				_tbFriendlyName.Focus();
				return false;
			}

			if(_tbAccountNumber.Text.Trim()  == "" || _tbAccountNumber.Text.IndexOf('^') >= 0)
			{
				MessageBox.Show(ResManager.GetString(ResourceMessage.BPInputAccountNumber),ResManager.DefaultMessageCaption,MessageBoxButtons.OK,MessageBoxIcon.Warning);
				_tbAccountNumber.Focus();
				return false;
			}

			if(this._dteDueDate.Value == null)
			{
				MessageBox.Show(ResManager.GetString(ResourceMessage.BPInputDueDate),ResManager.DefaultMessageCaption,MessageBoxButtons.OK,MessageBoxIcon.Warning);
				_dteDueDate.Focus();
				return false;
			}

			// Zero and negative amounts are rejected.
			if(System.Convert.ToDouble(this._curbCost.Value) <= 0)
			{
				MessageBox.Show(ResManager.GetString(ResourceMessage.BPInputPaymentAmount),ResManager.DefaultMessageCaption,MessageBoxButtons.OK,MessageBoxIcon.Warning);
				_curbCost.Focus();
				return false;
			}

			return true;
		}


		void ShowPaymentInfo()
		{
			// Only commercial and governmental billers produce a notice; any other type passes
			// silently.
			if(_biller.Type == BillerType.CommercialBiller)	
				MessageBox.Show(this,
								ResManager.GetString(ResourceMessage.BPAfterPaymentCheckBalance),
								ResManager.DefaultMessageCaption,
								MessageBoxButtons.OK,
								MessageBoxIcon.Warning);
			else if(_biller.Type == BillerType.GovernmentalBiller)	
				MessageBox.Show(this,
								ResManager.GetString(ResourceMessage.BPAfterPaymentReturnWithReceipt),
								ResManager.DefaultMessageCaption,
								MessageBoxButtons.OK,
								MessageBoxIcon.Warning);
		}

		private void MakePaymentInCashRegister()
		{
			ICashRegister cr = null;
			// The component only shows the register and is disposed before lines are added. A null
			// result means no register was opened, and nothing happens.
			using(CashRegisterProcessComponent cashRegister = new CashRegisterProcessComponent())
			{
				cr = cashRegister.ShowCashRegister();
				if (cr == null)
					return;
			}
				
			try
			{
				cr.BeginUpdate();

				// Set Customer

				cr.SetCustomer(_customer, true);


				// Products

				// 998 - Biller Payment Charge (RG)

				int [] productIDs = {996,998};
				ProductDescription[] productDescriptions = SearchProducts(productIDs);
				// Index 0 becomes the payment line and index 1 the charge line, so both must be
				// present. Otherwise the method returns with no lines, and finally still calls
				// EndUpdate.
				if (productDescriptions.Length != 2 || productDescriptions[0] == null || productDescriptions[1] == null)
					return;

				
				// Zero is written into the record when there is no bill or no biller.
				int BillID = 0;
				if((_bill != null))
					BillID = _bill.ID;
				
				int BillerID = 0;
				if((_biller != null))
					BillerID = _biller.ID;
				
				// Caret-separated record passed with the payment line; field order is fixed, so
				// ValidateAllEditableField refuses a caret in the friendly name or account number.
				string info = "BillPayment" + "^" +
							  _evbeLixCustomerID.ToString() + "^" +
							  BillID.ToString() + "^" +
							  _curbCost.Value.ToString() + "^" +
							  _dteDueDate.Value.ToString() + "^" +
							  BillerID.ToString() + "^" +
							  _tbFriendlyName.Text + "^" +
							  _tbAccountNumber.Text + "^" +
							  _nameOnBill;

							
				// The short date appears only in the visible description; the record above carries
				// the editor value's full ToString.
				string sShortdueDate = System.Convert.ToDateTime(this._dteDueDate.Value).ToShortDateString();
				
				// Only the last five characters are kept visible. For example, "1234567890" has
				// length 10, so nLength is 5 and the result is "*****67890". "123" has nLength 3,
				// so it gets no stars and stays "123".
				int nLength = 0;
				if(5 < this._tbAccountNumber.Text.Length)
					nLength = 5;
				else
					nLength = this._tbAccountNumber.Text.Length;

				string sConvertAccount = "";
				for(int n = 0; n < this._tbAccountNumber.Text.Length - nLength; n++)
					sConvertAccount +=  "*";

				sConvertAccount += this._tbAccountNumber.Text.Substring(this._tbAccountNumber.Text.Length - nLength) ;

				string sDescription = "Provider: " + _biller.Name + ";    Acc# " + 
					sConvertAccount + ";\n\r" +
					"Due Date: " + sShortdueDate;
				// The payment line is priced at the entered amount and carries the caret record.
				// The charge line below uses the catalogue SalePrice and an empty record.
				cr.AddProduct(productDescriptions[0].ProductID,
							  sDescription,
							  1,
							  _curbCost.Value,
							  productDescriptions[0].InventoryType,
							  productDescriptions[0].SystemCategory,
							  productDescriptions[0].TaxCode,
							  productDescriptions[0].Serial,
							  info,
							  productDescriptions[0].MinPrice,
							  0m);


				// Add RG - Biller Payment Charge
				string sCommissionPaymentDesc = "Biller Payment Charge";
				cr.AddProduct(productDescriptions[1].ProductID,
							  sCommissionPaymentDesc,
							  1,
							  productDescriptions[1].SalePrice,
							  productDescriptions[1].InventoryType,
							  productDescriptions[1].SystemCategory,
							  productDescriptions[1].TaxCode,
							  productDescriptions[1].Serial,
							  "",
							  productDescriptions[1].MinPrice,
							  0m);

				// Handlers are attached before DoModal so that saving and finishing in the
				// register reach this form while it waits.
				cr.AutoClosingAfterSaved = true;

				cr.DocumentFinishWork += new EventHandler(OnCashRegisterClose);
				cr.DocumentSaved += new EventHandler(OnTenderComplete);
				this.DoModal(cr as ModalForm);

				
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				// Pairs the BeginUpdate above on every path, including the early return when
				// product descriptions are missing.
				cr.EndUpdate();
			}
		}

		private void MakePayment_Load(object sender, EventArgs e)
		{
			this.UpdateData();
			
			// The biller is fetched only when a bill was supplied without one; UpdateData has
			// already shown what is known.
			if((_biller == null) && (_bill != null))
			{
				GetBiller(_bill.BillerID);
			}
		}

		/// <summary>
		/// Closes this form whenever the register finishes, whether or not a document was saved.
		/// </summary>
		private void OnCashRegisterClose(object sender, EventArgs e)
		{
			((ICashRegister)sender).DocumentFinishWork -= new EventHandler(OnCashRegisterClose);

			
			this.Close();
		}

		private void OnTenderComplete(object sender, EventArgs e)
		{
			((ICashRegister)sender).DocumentSaved -= new EventHandler(OnTenderComplete);

			// Set before Close so the flag is already true when the caller regains control.
			TenderComplete = true;

			// The register is still this screen's DoModal child, which keeps it disabled, and Mono
			// does not close a disabled form: the hold ends first.
			UnlockDock();
			this.Close();
		}

		private void _btnClose_Click(object sender, EventArgs e)
		{
			// The button also carries DialogResult.Cancel and is the form's CancelButton, so
			// Escape closes the form too.
			this.Close();
		}


	}

}
