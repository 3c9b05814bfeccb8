using System;
using System.Globalization;
using System.Windows.Forms;
using MelreVex.Wireless.Business.Entities.BillPayment;
using Customer = MelreVex.Wireless.Business.Dictionaries.Customer;

namespace WirelessClient.Manage.BillPayment
{
	/// <summary>
	/// Shows one payment of the payment history read-only: the customer, the bill it was made on
	/// (which can be null when no bill is selected) and the payment itself.
	/// </summary>
	public class PaymentView : WirelessBaseForm
	{
		private System.ComponentModel.IContainer components = null;
		private TableLayoutPanel _layout;
		private Button _btnClose;

		public PaymentView(PaymentEntity payment, BillEntity bill, Customer customer)
			: base(ApplicationClient.Instance)
		{
			if (payment == null)
				throw new ArgumentNullException("payment");
			InitializeComponent();

			AddLine("Customer Name:", customer == null ? string.Empty : (customer.FirstName + " " + customer.LastName).Trim());
			AddLine("Account Name:", bill == null ? string.Empty : bill.FriendlyName);
			AddLine("Account Number:", bill == null ? string.Empty : bill.AccountNumber);
			AddLine("Name on Bill:", bill == null ? string.Empty : bill.NameOnBill);
			AddLine("Payment ID:", payment.ID.ToString(CultureInfo.CurrentCulture));
			AddLine("Amount:", payment.Amount.ToString("C", CultureInfo.CurrentCulture));
			AddLine("Due Date:", payment.DueDate == DateTime.MinValue ? string.Empty : payment.DueDate.ToShortDateString());
			AddLine("Status:", payment.CurrentStatus4View);
		}

		private void AddLine(string caption, string value)
		{
			int row = _layout.RowCount++;
			_layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			_layout.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
			_layout.Controls.Add(new Label { Text = value ?? string.Empty, AutoSize = true, Anchor = AnchorStyles.Left }, 1, row);
		}

		private void InitializeComponent()
		{
			this._layout = new TableLayoutPanel();
			this._btnClose = new Button();
			this.SuspendLayout();
			// 
			// _layout
			// 
			this._layout.ColumnCount = 2;
			this._layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			this._layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this._layout.Dock = DockStyle.Fill;
			this._layout.Padding = new Padding(8);
			this._layout.Name = "_layout";
			// 
			// _btnClose
			// 
			this._btnClose.Dock = DockStyle.Bottom;
			this._btnClose.Name = "_btnClose";
			this._btnClose.Text = "&Close";
			this._btnClose.Click += new EventHandler(this.btnClose_Click);
			// 
			// PaymentView
			// 
			this.ClientSize = new System.Drawing.Size(360, 240);
			this.Controls.Add(this._layout);
			this.Controls.Add(this._btnClose);
			this.CancelButton = this._btnClose;
			this.Name = "PaymentView";
			this.Text = "View Payment";
			this.ResumeLayout(false);
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
	}
}
