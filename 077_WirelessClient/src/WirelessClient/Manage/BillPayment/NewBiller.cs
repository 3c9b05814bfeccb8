/*
 * A form that collects a new biller's company name, address, state, zip, phone and email and asks
 * BillPaymentOperation to create the biller. The constructor fills the state list from the service
 * before the form is shown. Save hooks the form and a modal wait dialog to BillPaymentOperation's
 * finish events, then starts the add. When the add finishes, Biller holds the created entity and
 * the form closes. Close, or an abort from the wait dialog, leaves no result from the add, so
 * callers read Biller after the form closes and treat null as cancelled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using BusinessBase;
using MelreVex.Wireless.Business.Dictionaries;
using Infragistics.Win.UltraWinMaskedEdit;
using MelreVex.Wireless.Business.Entities.BillPayment;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Common;
using MelreVex.Wireless.Client.Common.Dialogs;
using MelreVex.Wireless.Client.Common.Forms;
using MelreVex.Wireless.Service;

namespace WirelessClient.Manage.BillPayment
{
	public class NewBiller : WirelessBaseForm
	{
		#region Members

		/// <summary>
		/// Backs Biller; set from the finished add, or to null by the Close button.
		/// </summary>
		private BillerEntity _biller;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label _label1;
		private System.Windows.Forms.Label _label2;
		private System.Windows.Forms.Label _label3;
		private System.Windows.Forms.Label _label4;
		private System.Windows.Forms.Label _label5;
		private System.Windows.Forms.Label _label7;
		private System.Windows.Forms.Label _label8;
		private System.Windows.Forms.Label _label9;
		private System.Windows.Forms.TextBox _tbName;
		private System.Windows.Forms.TextBox _tbAddress1;
		private System.Windows.Forms.TextBox _tbAddress2;
		private System.Windows.Forms.TextBox _tbCity;
		public System.Windows.Forms.ComboBox _cbState;
		private System.Windows.Forms.TextBox _tbPhone;
		private System.Windows.Forms.TextBox _tbEmail;
		private System.Windows.Forms.Button _btnSave;
		private System.Windows.Forms.Button _btnClose;
		private UltraMaskedEdit _umeZip;
		private Container components;

		#endregion Members

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="NewBiller"/> class.
		/// </summary>
		/// <param name="applicationClient">The application client.</param>
		public NewBiller(ApplicationClient applicationClient)
		{
			this.applicationClient = applicationClient;
			this.MdiParent = applicationClient;
			InitializeComponent();

			// The list starts with a State whose Code is a single space, so the combo's first row
			// is a blank choice ahead of the real states.
			FLCollection states = new FLCollection(typeof(State));
			State emptyState = new State();
			emptyState.Code = " ";
			states.Add(emptyState);
			ServiceMessage serviceMessage = new ServiceMessage();
			serviceMessage.AddQuery("States", new State());
			// A blank State is sent as the query template under the "States" key, and the reply's
			// collection is merged into the list that already holds the blank entry.
			serviceMessage = TransportFacade.GetItems(serviceMessage, null);
			states.Merge((FLCollection)serviceMessage.GetValue("States"));

			_cbState.DataSource = states;
			_cbState.DisplayMember = "Code";
			_cbState.ValueMember = "Code";
			// Index 0 is the blank entry added above, so no state is chosen when the form opens.
			_cbState.SelectedIndex = 0;
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets or sets the biller.
		/// </summary>
		/// <value>The biller.</value>
		public BillerEntity Biller
		{
			get { return _biller; }
			set { _biller = value; }
		}

		#endregion

		#region Protected Methods

		protected override void Dispose(bool disposing)
		{
			if (disposing && null != components) components.Dispose();
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ResourceManager resources = new ResourceManager(typeof(NewBiller));
			label6 = new Label();
			_btnSave = new Button();
			_btnClose = new Button();

			_label1 = new Label();
			_tbName = new TextBox();
			_tbAddress1 = new TextBox();
			_label2 = new Label();

			_tbAddress2 = new TextBox();
			_label3 = new Label();
			_tbCity = new TextBox();
			_label4 = new Label();

			_label5 = new Label();
			_label7 = new Label();
			_tbPhone = new TextBox();
			_label8 = new Label();
			_tbEmail = new TextBox();
			_label9 = new Label();
			_cbState = new ComboBox();
			_umeZip = new UltraMaskedEdit();
			this.SuspendLayout();
			// 
			// btnAccept
			// 
			this.btnAccept.Location = new System.Drawing.Point(424, 304);
			this.btnAccept.Name = "btnAccept";
			// 
			// label6
			// 
			label6.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right));
			label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			label6.Location = new Point(12, 272);
			label6.Name = "label6";
			label6.Size = new Size(368, 2);
			label6.TabIndex = 16;
			// 
			// _btnSave
			// 
            _btnSave.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			_btnSave.Image = ((System.Drawing.Image)(resources.GetObject("_btnSave.Image")));
			_btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			_btnSave.Location = new System.Drawing.Point(192, 280);
			_btnSave.Name = "_btnSave";
			_btnSave.Size = new System.Drawing.Size(88, 24);
			_btnSave.TabIndex = 17;
			_btnSave.Text = "Save";
			_btnSave.Click += new EventHandler(_btnSave_Click);
			// 
			// _btnClose
			// 
            _btnClose.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			_btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			_btnClose.Image = ((System.Drawing.Image)(resources.GetObject("_btnClose.Image")));
			_btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			_btnClose.Location = new System.Drawing.Point(288, 280);
			_btnClose.Name = "_btnClose";
			_btnClose.Size = new System.Drawing.Size(96, 24);
			_btnClose.TabIndex = 18;
			_btnClose.Text = "Close";
			_btnClose.Click += new EventHandler(_btnClose_Click);
			// 
			// _label1
			// 
			_label1.Location = new System.Drawing.Point(16, 16);
			_label1.Name = "_label1";
			_label1.Size = new System.Drawing.Size(120, 16);
			_label1.TabIndex = 0;
			_label1.Text = "&Biller Company name :";
			_label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _tbName
			// 
			_tbName.Location = new System.Drawing.Point(136, 14);
			_tbName.Name = "_tbName";
			_tbName.Size = new System.Drawing.Size(240, 20);
			_tbName.TabIndex = 1;
			_tbName.Text = "";
			// 
			// _tbAddress1
			// 
			_tbAddress1.Location = new System.Drawing.Point(136, 46);
			_tbAddress1.Name = "_tbAddress1";
			_tbAddress1.Size = new System.Drawing.Size(240, 20);
			_tbAddress1.TabIndex = 3;
			_tbAddress1.Text = "";
			// 
			// _label2
			// 
			_label2.Location = new System.Drawing.Point(16, 48);
			_label2.Name = "_label2";
			_label2.Size = new System.Drawing.Size(120, 16);
			_label2.TabIndex = 2;
			_label2.Text = "Address &1  :";
			_label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _tbAddress2
			// 
			_tbAddress2.Location = new System.Drawing.Point(136, 78);
			_tbAddress2.Name = "_tbAddress2";
			_tbAddress2.Size = new System.Drawing.Size(240, 20);
			_tbAddress2.TabIndex = 5;
			_tbAddress2.Text = "";
			// 
			// _label3
			// 
			_label3.Location = new System.Drawing.Point(16, 80);
			_label3.Name = "_label3";
			_label3.Size = new System.Drawing.Size(120, 16);
			_label3.TabIndex = 4;
			_label3.Text = "Address &2  :";
			_label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _tbCity
			// 
			_tbCity.Location = new System.Drawing.Point(136, 110);
			_tbCity.Name = "_tbCity";
			_tbCity.Size = new System.Drawing.Size(120, 20);
			_tbCity.TabIndex = 7;
			_tbCity.Text = "";
			// 
			// _label4
			// 
			_label4.Location = new System.Drawing.Point(16, 112);
			_label4.Name = "_label4";
			_label4.Size = new System.Drawing.Size(120, 16);
			_label4.TabIndex = 6;
			_label4.Text = "&City :";
			_label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _label5
			// 
			_label5.Location = new System.Drawing.Point(16, 144);
			_label5.Name = "_label5";
			_label5.Size = new System.Drawing.Size(120, 16);
			_label5.TabIndex = 8;
			_label5.Text = "&State :";
			_label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _label7
			// 
			_label7.Location = new System.Drawing.Point(16, 176);
			_label7.Name = "_label7";
			_label7.Size = new System.Drawing.Size(120, 16);
			_label7.TabIndex = 10;
			_label7.Text = "&Zip code :";
			_label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _tbPhone
			// 
			_tbPhone.Location = new System.Drawing.Point(136, 206);
			_tbPhone.Name = "_tbPhone";
			_tbPhone.Size = new System.Drawing.Size(240, 20);
			_tbPhone.TabIndex = 13;
			_tbPhone.Text = "";
			// 
			// _label8
			// 
			_label8.Location = new System.Drawing.Point(16, 208);
			_label8.Name = "_label8";
			_label8.Size = new System.Drawing.Size(120, 16);
			_label8.TabIndex = 12;
			_label8.Text = "&Phone number :";
			_label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _tbEmail
			// 
			_tbEmail.Location = new System.Drawing.Point(136, 238);
			_tbEmail.Name = "_tbEmail";
			_tbEmail.Size = new System.Drawing.Size(240, 20);
			_tbEmail.TabIndex = 15;
			_tbEmail.Text = "";
			// 
			// _label9
			// 
			_label9.Location = new System.Drawing.Point(16, 240);
			_label9.Name = "_label9";
			_label9.Size = new System.Drawing.Size(120, 16);
			_label9.TabIndex = 14;
			_label9.Text = "&Email Address :";
			_label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _cbState
			// 
			_cbState.Location = new System.Drawing.Point(136, 142);
			_cbState.Name = "_cbState";
			_cbState.Size = new System.Drawing.Size(121, 21);
			_cbState.TabIndex = 9;
			// 
			// _umeZip
			// 
			_umeZip.EditAs = EditAsType.String;
			_umeZip.InputMask = "#####";
			_umeZip.Location = new System.Drawing.Point(136, 174);
			_umeZip.Name = "_umeZip";
			_umeZip.PadChar = '_';
			_umeZip.Size = new System.Drawing.Size(48, 20);
			_umeZip.TabIndex = 11;

			
			// 
			// NewBiller
			// 
			this.AcceptButton = _btnSave;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = _btnClose;
			this.ClientSize = new System.Drawing.Size(392, 309);
			this.Controls.Add(_umeZip);
			this.Controls.Add(_cbState);
			this.Controls.Add(_tbEmail);
			this.Controls.Add(_label9);
			this.Controls.Add(_tbPhone);
			this.Controls.Add(_label8);
			this.Controls.Add(_label7);
			this.Controls.Add(_label5);
			this.Controls.Add(_tbCity);
			this.Controls.Add(_label4);
			this.Controls.Add(_tbAddress2);
			this.Controls.Add(_label3);
			this.Controls.Add(_tbAddress1);
			this.Controls.Add(_label2);
			this.Controls.Add(_tbName);
			this.Controls.Add(_label1);
			this.Controls.Add(_btnSave);
			this.Controls.Add(_btnClose);
			this.Controls.Add(label6);
			this.MinimumSize = new System.Drawing.Size(400, 336);
			this.Name = "NewBiller";
			this.Text = "Biller Info";
			this.Controls.SetChildIndex(this.btnAccept, 0);
			this.Controls.SetChildIndex(this.label6, 0);
			this.Controls.SetChildIndex(this._btnClose, 0);
			this.Controls.SetChildIndex(this._btnSave, 0);
			this.Controls.SetChildIndex(this._label1, 0);
			this.Controls.SetChildIndex(this._tbName, 0);
			this.Controls.SetChildIndex(this._label2, 0);
			this.Controls.SetChildIndex(this._tbAddress1, 0);
			this.Controls.SetChildIndex(this._label3, 0);
			this.Controls.SetChildIndex(this._tbAddress2, 0);
			this.Controls.SetChildIndex(this._label4, 0);
			this.Controls.SetChildIndex(this._tbCity, 0);
			this.Controls.SetChildIndex(this._label5, 0);
			this.Controls.SetChildIndex(this._label7, 0);
			this.Controls.SetChildIndex(this._label8, 0);
			this.Controls.SetChildIndex(this._tbPhone, 0);
			this.Controls.SetChildIndex(this._label9, 0);
			this.Controls.SetChildIndex(this._tbEmail, 0);
			this.Controls.SetChildIndex(this._cbState, 0);
			this.Controls.SetChildIndex(this._umeZip, 0);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion Protected Methods

		#region Event Handlers
		private void _btnSave_Click(object sender, EventArgs e)
		{
			WaitDialog dlgWait = new WaitDialog(@"Creating new biller." + "\n\n" + "Please Wait...", true, ApplicationClient.Instance, 100000);

			// Both handlers are attached before AddBiller is called, so a finish event raised
			// while the call runs still reaches the wait dialog and this form.
			BillPaymentOperation.BillPaymentOperationFinished +=
				dlgWait.OnWaitFinished;
			BillPaymentOperation.AddBillerFinished +=
				new BillerActionHandler(OnAddBillerFinished);

			// Text fields and the masked zip are trimmed; the state is passed as the selected
			// item's ToString, not its Code value.
			BillPaymentOperation.AddBiller(_tbName.Text.Trim(), _tbAddress1.Text.Trim(), _tbAddress2.Text.Trim(),
				_tbCity.Text.Trim(), _cbState.SelectedItem.ToString(), _umeZip.Text.Trim(), _tbPhone.Text.Trim(), _tbEmail.Text.Trim());

			// DoModal shows the wait dialog; OnWaitFinished, attached above, reacts to
			// BillPaymentOperationFinished.
			dlgWait.OperationAbort += new EventHandler(OnAddBillerAbort);
			DoModal(dlgWait);
		}

		private void OnAddBillerFinished(object sender, BillerActionEventArgs ea)
		{
			// Detaches itself from the shared event so a later add does not call into this closed
			// form; removing a new delegate works because delegates compare by target and method.
			BillPaymentOperation.AddBillerFinished -=
				new BillerActionHandler(OnAddBillerFinished);

			Biller = ea.Biller;
			Close();
		}

		/// <summary>
		/// On abort both handlers come off, so a finish that arrives later neither sets Biller nor
		/// closes the form.
		/// </summary>
		private void OnAddBillerAbort(object sender, EventArgs ea)
		{
			((WaitDialog)sender).OperationAbort -= new EventHandler(OnAddBillerAbort);
			BillPaymentOperation.AddBillerFinished -=
				new BillerActionHandler(OnAddBillerFinished);
		}

		private void _btnClose_Click(object sender, EventArgs e)
		{
			// Null tells the caller that no biller was created.
			Biller = null;
			Close();
		}

		#endregion Event Handlers
	}
}
