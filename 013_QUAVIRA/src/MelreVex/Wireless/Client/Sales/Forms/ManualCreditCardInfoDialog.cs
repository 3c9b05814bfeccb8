using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace MelreVex.Wireless.Client.Sales.Forms
{
	/// <summary>
	/// Takes a keyed-in card: the card number (digits only) and its expiry date, which is passed on
	/// as YYMM, the form the Moneris terminal takes.
	/// </summary>
	public class ManualCreditCardInfoDialog : Form
	{
		private readonly TextBox txtCardNumber = new TextBox();
		private readonly TextBox txtExpMonth = new TextBox();
		private readonly TextBox txtExpYear = new TextBox();

		public ManualCreditCardInfoDialog(decimal amount)
		{
			Text = "Card Information";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			MinimizeBox = MaximizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(320, 150);

			Label lblAmount = new Label();
			lblAmount.Text = "Amount: " + amount.ToString("C", CultureInfo.CurrentCulture);
			lblAmount.SetBounds(12, 12, 296, 20);

			Label lblNumber = new Label();
			lblNumber.Text = "Card number:";
			lblNumber.SetBounds(12, 44, 100, 20);
			txtCardNumber.SetBounds(120, 42, 188, 20);
			txtCardNumber.MaxLength = 19;

			Label lblExp = new Label();
			lblExp.Text = "Expiry (MM/YY):";
			lblExp.SetBounds(12, 74, 100, 20);
			txtExpMonth.SetBounds(120, 72, 30, 20);
			txtExpMonth.MaxLength = 2;
			txtExpYear.SetBounds(158, 72, 30, 20);
			txtExpYear.MaxLength = 2;

			Button btnOk = new Button();
			btnOk.Text = "OK";
			btnOk.SetBounds(140, 112, 80, 28);
			btnOk.Click += btnOk_Click;

			Button btnCancel = new Button();
			btnCancel.Text = "Cancel";
			btnCancel.SetBounds(228, 112, 80, 28);
			btnCancel.DialogResult = DialogResult.Cancel;

			Controls.AddRange(new Control[] { lblAmount, lblNumber, txtCardNumber, lblExp, txtExpMonth, txtExpYear, btnOk, btnCancel });
			AcceptButton = btnOk;
			CancelButton = btnCancel;
		}

		/// <summary>
		/// The card number without spaces or dashes.
		/// </summary>
		public string CardNumber
		{
			get { return new string(txtCardNumber.Text.Where(char.IsDigit).ToArray()); }
		}

		/// <summary>
		/// The expiry date as YYMM.
		/// </summary>
		public string ExpiryDate
		{
			get { return txtExpYear.Text.Trim().PadLeft(2, '0') + txtExpMonth.Text.Trim().PadLeft(2, '0'); }
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			int month;
			int year;
			if (CardNumber.Length < 12)
			{
				MessageBox.Show(this, "Enter the card number.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (!int.TryParse(txtExpMonth.Text.Trim(), out month) || month < 1 || month > 12
				|| !int.TryParse(txtExpYear.Text.Trim(), out year) || year < 0 || year > 99)
			{
				MessageBox.Show(this, "Enter the expiry date as MM/YY.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Asks for the card; false when the cashier cancels, and the outputs are then empty.
		/// </summary>
		public static bool AskForManualCardInfo(decimal amount, out string cardNumber, out string cardExpDate)
		{
			cardNumber = cardExpDate = string.Empty;
			using (ManualCreditCardInfoDialog dialog = new ManualCreditCardInfoDialog(amount))
			{
				if (dialog.ShowDialog() != DialogResult.OK)
					return false;
				cardNumber = dialog.CardNumber;
				cardExpDate = dialog.ExpiryDate;
				return true;
			}
		}
	}
}
