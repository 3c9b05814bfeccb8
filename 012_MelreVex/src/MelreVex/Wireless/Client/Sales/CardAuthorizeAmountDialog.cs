using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

namespace MelreVex.Wireless.Client.Sales
{
    /// <summary>
    /// Asks the cashier for the amount to pre-authorize on a card; opens with the sale total and
    /// closes with OK only for an amount above zero.
    /// </summary>
    public class CardAuthorizeAmountDialog : Form
    {
        private readonly Label labelAmount;
        internal readonly UltraCurrencyEditor txtCreditAmount;
        private readonly Button buttonOk;
        private readonly Button buttonCancel;

        public CardAuthorizeAmountDialog()
        {
            this.labelAmount = new Label();
            this.txtCreditAmount = new UltraCurrencyEditor();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // labelAmount
            // 
            this.labelAmount.AutoSize = true;
            this.labelAmount.Location = new Point(12, 18);
            this.labelAmount.Name = "labelAmount";
            this.labelAmount.Text = "Amount to authorize:";
            // 
            // txtCreditAmount
            // 
            this.txtCreditAmount.Location = new Point(150, 14);
            this.txtCreditAmount.Name = "txtCreditAmount";
            this.txtCreditAmount.Size = new Size(140, 21);
            this.txtCreditAmount.TabIndex = 0;
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new Point(134, 52);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(75, 25);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "OK";
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(215, 52);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 25);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            // 
            // CardAuthorizeAmountDialog
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(304, 90);
            this.Controls.Add(this.labelAmount);
            this.Controls.Add(this.txtCreditAmount);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CardAuthorizeAmountDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Card Authorization";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (this.txtCreditAmount.Value <= 0)
            {
                MessageBox.Show(this, "Enter an amount greater than zero.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtCreditAmount.Focus();
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
