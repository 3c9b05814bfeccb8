using System;
using System.Drawing;
using System.Windows.Forms;

namespace MelreVex.Wireless.Client.Sales.Forms
{
	/// <summary>
	/// Asks the cashier whether the customer's card is present (it goes through the PIN pad) or
	/// the card number is to be keyed in.
	/// </summary>
	public class CardPresentConfirmationDialog : Form
	{
		private MonerisCardPaymentWay result = MonerisCardPaymentWay.Cancel;

		public CardPresentConfirmationDialog()
		{
			Text = "Card Payment";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			MinimizeBox = MaximizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(340, 110);

			Label question = new Label();
			question.Text = "Is the customer's card present?";
			question.SetBounds(12, 12, 316, 40);

			Button btnPresent = new Button();
			btnPresent.Text = "Card present";
			btnPresent.SetBounds(12, 68, 100, 28);
			btnPresent.Click += delegate { Choose(MonerisCardPaymentWay.CardPresent); };

			Button btnManual = new Button();
			btnManual.Text = "Key in card";
			btnManual.SetBounds(120, 68, 100, 28);
			btnManual.Click += delegate { Choose(MonerisCardPaymentWay.Manual); };

			Button btnCancel = new Button();
			btnCancel.Text = "Cancel";
			btnCancel.SetBounds(228, 68, 100, 28);
			btnCancel.DialogResult = DialogResult.Cancel;

			Controls.AddRange(new Control[] { question, btnPresent, btnManual, btnCancel });
			AcceptButton = btnPresent;
			CancelButton = btnCancel;
		}

		private void Choose(MonerisCardPaymentWay way)
		{
			result = way;
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Shows the question; closing the dialog without an answer gives Cancel.
		/// </summary>
		public static MonerisCardPaymentWay Ask()
		{
			using (CardPresentConfirmationDialog dialog = new CardPresentConfirmationDialog())
			{
				return dialog.ShowDialog() == DialogResult.OK ? dialog.result : MonerisCardPaymentWay.Cancel;
			}
		}
	}
}
