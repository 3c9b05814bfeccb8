/*
 * Reverses a terminal payment that went through but was never recorded, using Void for credit
 * cards or Refund for debit cards, with a confirmed Cancel that abandons the reversal. Each
 * terminal call takes a callback that stores the outcome and sets an AutoResetEvent. Meanwhile the
 * UI thread pumps messages with Application.DoEvents and checks the event every 100 ms. An
 * approved result is logged through PaxPinPad.AddTransactionToXChargeTransactions and clears the
 * pin pad's HasPendingPayment flag. A wait dialog, tracked in one field, is opened and closed
 * around each terminal call.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Common.Dialogs;
using MelreVex.Wireless.Client.Sales;
using WirelessClient;

namespace ValnoLia.Client.Opos
{
    public partial class VoidOrRefundPaxTransaction : WirelessBaseForm
    {
        /// <summary>
        /// Null means no wait dialog is open, so OpenWaitDialog never stacks a second dialog and
        /// CloseWaitDialog can be called any number of times.
        /// </summary>
        private WaitDialog _waitDialog;

        private const string MainInfoVoid =
            "Payment from previous transaction was successfully proccessed on PAX terminal but was not reflected in Wireless Standard. This payment should be reversed.\r\n\r\nPlease select ‘Void’ to cancel the previous payment on terminal so you can process and complete the transaction in QUAVONIX POS. Check with the customer that enough funds are available to process the transaction again since previous funds can be on hold for upto 3-5 business days.\r\n";
        private const string MainInfoRefund =
            "Payment from previous transaction was successfully proccessed on PAX terminal but was not reflected in Wireless Standard. This payment should be reversed.\r\n\r\nPlease select ‘Refund’ to refund the previous payment on terminal so you can process and complete the transaction in QUAVONIX POS. Check with the customer that enough funds are available to process the transaction again since previous funds can be on hold for upto 3-5 business days.\r\n";
        private const string PartialInfoRefund =
            "Unable to approve customer’s payment method for the full amount of ({0:C}).  A reversal for the partially approved amount of ({1:C}) was unsuccessful.   \r\n\r\nPlease perform a Refund now, and ask customer to present card to the terminal when prompted.";
        /// <summary>
        /// Set only by the partial-refund constructor. The default constructor leaves it null, but
        /// its count of -1 returns before the branch that shows this text.
        /// </summary>
        private readonly string PartialWarningMsg;

        /// <summary>
        /// Number of automatic retries left after a declined refund. Both constructors overwrite
        /// this initial value.
        /// </summary>
        private int _repeatRefundCount = 2;

        /// <summary>
        /// Fills the form from the pin pad's pending payment. A debit card shows only Refund with
        /// the refund text, and a credit card shows only Void with the void text.
        /// </summary>
        public VoidOrRefundPaxTransaction()
        {
            InitializeComponent();
            ControlBox = false;
            lbCardNamberValue.Text = PinPadDirector.PinPad.CardNumberMasked;
            lbAmountValue.Text = "$ " + PinPadDirector.PinPad.Amount.ToString(System.Globalization.CultureInfo.CurrentCulture);
            lbCardTypeValue.Text = PinPadDirector.PinPad.IsDebitCardProcessed ? "Debit" : "Credit";
            btnRefund.Visible = PinPadDirector.PinPad.IsDebitCardProcessed;
            btnVoid.Visible = !PinPadDirector.PinPad.IsDebitCardProcessed;
            lbMain.Text = PinPadDirector.PinPad.IsDebitCardProcessed ? MainInfoRefund : MainInfoVoid;
            // -1 means debit refunds have no retry limit: each declined refund comes back to this
            // form, where staff may press Refund again or Cancel.
            _repeatRefundCount = -1;
        }

        /// <summary>
        /// Used for a partially approved debit payment that could not be reversed. The amount
        /// argument is the part to refund and fullAmount is what was asked; for example, 50 and 20
        /// fill the message as ($50.00) and ($20.00) in a US culture.
        /// </summary>
        public VoidOrRefundPaxTransaction(bool showCancelBtn, decimal amount, decimal fullAmount)
        {
            InitializeComponent();
            ControlBox = false;
            lbCardNamberValue.Text = PinPadDirector.PinPad.CardNumberMasked;
            lbAmountValue.Text = string.Format("{0:C}", amount);
            lbCardTypeValue.Text = "Debit"; // Only Debit 
            btnRefund.Visible = true;
            _repeatRefundCount = 2; // 3 attempts will be done

            btnCancel.Visible = showCancelBtn;
            btnVoid.Visible = false;
            // The designer places Refund and Void at the same point, and Void is hidden here, so
            // Refund is moved to x 265.
            btnRefund.Location = new System.Drawing.Point(265, btnRefund.Location.Y);

            lbMain.Text = string.Format(PartialInfoRefund, fullAmount, amount);
            PartialWarningMsg = string.Format("Unable to issue a refund to the provided card.  Proceed to issue a refund in the amount of ({0:C}) using ‘Return without Receipt’ functionality.  Please ask the customer for a different card or select another refund method", amount);
        }

        /// <summary>
        /// Reverst previous transaction
        /// </summary>
        private void btnVoid_Click(object sender, EventArgs e)
        {
            // Void is handled once, with no retry.
            OpenWaitDialog();
            {
                using (AutoResetEvent evt = new AutoResetEvent(false))
                {
                    bool result = false;
                    string msg = null;
                    PinPadDirector.PinPad.VoidPurchase((bool rc, int statusForLog, string message) =>
                    {
                        result = rc;
                        msg = message;
                        evt.Set();
                    });
                    do
                        Application.DoEvents();
                    while (!evt.WaitOne(100, true));
                    // Success needs both rc true and the exact message "Approved". Any other
                    // outcome closes the form with no message and leaves HasPendingPayment
                    // unchanged.
                    if (result && msg == "Approved")
                    {
                        PaxPinPad.AddTransactionToXChargeTransactions("V", PinPadDirector.PinPad.RespAuthCode, "Approve", true, PinPadDirector.PinPad.Amount, PinPadDirector.PinPad.RespTransactionNo);
                        PinPadDirector.PinPad.HasPendingPayment = false;
                        CloseWaitDialog();
                        MessageBox.Show(this, "Payment was voided successfully", ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // Closing again is harmless after the success branch, because CloseWaitDialog
                    // already cleared the field.
                    CloseWaitDialog();
                    Close();
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Only Yes proceeds. It logs an unsuccessful "R" for debit or "V" for credit, then
            // clears card data, terminal text and the pending flag. No leaves the form open.
            if (MessageBox.Show(this, "Do you really want to abandon cancellation of payment?\r\nSelecting ‘Yes” would leave the payment processed without any transactional information in QUAVONIX POS.\r\nContact Customer Support to complete the transaction in QUAVONIX POS.", ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                OpenWaitDialog();
                PaxPinPad.AddTransactionToXChargeTransactions(PinPadDirector.PinPad.IsDebitCardProcessed ? "R" : "V", PinPadDirector.PinPad.RespAuthCode, "Canceled by user", false, PinPadDirector.PinPad.Amount, PinPadDirector.PinPad.RespTransactionNo);
                // Cleanup
                PinPadDirector.PinPad.ClearCardData();
                PinPadDirector.PinPad.ClearTextLines();
                PinPadDirector.PinPad.HasPendingPayment = false;
                CloseWaitDialog();
                Close();
            }
        }

        private void CloseWaitDialog()
        {
            if (_waitDialog != null)
            {
                _waitDialog.Close();
                _waitDialog = null;
            }
        }

        private void OpenWaitDialog()
        {
            if (_waitDialog == null)
            {
                _waitDialog = new WaitDialog("Loading, please wait ...", false);
                DoModal(_waitDialog);
            }
        }

        /// <summary>
        /// Passing null means there is no earlier decline message to show before the first attempt.
        /// </summary>
        private void btnRefund_Click(object sender, EventArgs e)
        {
            MessageBox.Show(this, "Please ask customer to process the card on terminal", ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);

            OpenWaitDialog();

            DebitRefundAction(null);

            CloseWaitDialog();
        }

        /// <summary>
        /// Runs one refund attempt and retries itself on a decline. The wait dialog is closed first
        /// so the previous decline message can be shown before the next attempt starts.
        /// </summary>
        private void DebitRefundAction(string messageFromPax)
        {
            CloseWaitDialog();
            if (!string.IsNullOrEmpty(messageFromPax))
            {
                MessageBox.Show(this, messageFromPax, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            OpenWaitDialog();

            bool result = false;
            string msg = null;
            // The cast to PaxPinPad throws InvalidCastException if the director holds any other
            // pin pad type.
            using (AutoResetEvent evt = new AutoResetEvent(false))
            {
                ((PaxPinPad)PinPadDirector.PinPad).DebitRefund((rc, statusForLog, message) =>
                {
                    result = rc;
                    msg = message;
                    evt.Set();
                });
                do
                    Application.DoEvents();
                while (!evt.WaitOne(100, true));
            }
            // The same "Approved" test as Void. The amount is logged as negative to record money
            // returned.
            if (result && msg == "Approved")
            {
                PaxPinPad.AddTransactionToXChargeTransactions("R", PinPadDirector.PinPad.RespAuthCode, "Approve", true, -PinPadDirector.PinPad.Amount, PinPadDirector.PinPad.RespTransactionNo);
                PinPadDirector.PinPad.HasPendingPayment = false;
                CloseWaitDialog();
                MessageBox.Show(this, "Payment was refunded successfully", ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
                return;
            }

            // Without a retry limit the terminal's message is shown and the form stays open, so
            // staff choose to retry or cancel.
            if (_repeatRefundCount < 0)
            {
                CloseWaitDialog();
                MessageBox.Show(this, msg, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Post-decrement tests the old value. Starting at 2, failures see 2, 1, then 0, so
            // three attempts run before the warning.
            if (_repeatRefundCount-- == 0)
            {
                CloseWaitDialog();
                MessageBox.Show(this, PartialWarningMsg, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
                return;
            }
            else
            {
                // Each retry recurses, showing this attempt's decline message before calling the
                // terminal again. In the partial mode the call depth is at most three attempts.
                DebitRefundAction(msg);
            }
        }
    }
}
