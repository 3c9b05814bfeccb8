using System;
using System.Drawing;
using System.Windows.Forms;

namespace WirelessClient.Manage.Sales
{
    /// <summary>
    /// Asks the cashier how the customer's card is charged: Credit closes the dialog with Yes,
    /// Debit with No, EBT (shown only when allowed) with OK; Cancel or closing the window cancels.
    /// </summary>
    public class CreditOrDebitCard : Form
    {
        private readonly Button btnCredit;
        private readonly Button btnDebit;
        private readonly Button btnEbt;
        private readonly Button btnCancel;
        private readonly Label lblQuestion;

        /// <param name="allowDebit">Whether the Debit choice is offered.</param>
        /// <param name="allowEbt">Whether the EBT choice is offered.</param>
        public CreditOrDebitCard(bool allowDebit, bool allowEbt)
        {
            this.Name = "CreditOrDebitCard";
            this.Text = "Card Type";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(420, 120);

            lblQuestion = new Label();
            lblQuestion.Text = "Select the card type:";
            lblQuestion.AutoSize = true;
            lblQuestion.Location = new Point(12, 15);

            btnCredit = CreateButton("Credit", DialogResult.Yes, 12);
            btnDebit = CreateButton("Debit", DialogResult.No, 112);
            btnEbt = CreateButton("EBT", DialogResult.OK, 212);
            btnCancel = CreateButton("Cancel", DialogResult.Cancel, 312);

            btnDebit.Visible = allowDebit;
            btnEbt.Visible = allowEbt;

            this.Controls.Add(lblQuestion);
            this.Controls.Add(btnCredit);
            this.Controls.Add(btnDebit);
            this.Controls.Add(btnEbt);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnCredit;
            this.CancelButton = btnCancel;
        }

        private static Button CreateButton(string text, DialogResult result, int left)
        {
            var button = new Button();
            button.Text = text;
            button.DialogResult = result;
            button.Size = new Size(95, 40);
            button.Location = new Point(left, 60);
            return button;
        }
    }
}
