/*
 * Shows a modal dialog that asks for an optional wallet top-up amount and checks it against limits
 * taken from the server service. The constructor resolves the service, the Load handler asks it
 * for the maximum and minimum limits by ref, and OK either shows the limit message and keeps the
 * dialog open or closes it with DialogResult.OK. Callers read WalletAmount after ShowDialog
 * returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValnoLia.JalneLor.Contract;
using ValnoLia.Documents.UI;
using MelreVex.Wireless.Business;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Dictionaries;
using MelreVex.Wireless.Client;

namespace ValnoLia.Client.JalneLor.BrowserScreen
{
    public partial class WalletTopUpScreen : FormBase
    {
        IServiceInterface service;
        /// <summary>
        /// The minimum starts at zero and the maximum at 400; these stay in force when no service
        /// is resolved, because Load then skips the limit call.
        /// </summary>
        decimal walletAmountMinLimit;
        decimal walletAmountMaxLimit = 400;

        public WalletTopUpScreen()
        {
            InitializeComponent();
            this.pbInfo.Image = System.Drawing.SystemIcons.Asterisk.ToBitmap();
            this.MdiParent = null;

            this.service = TransportFacade.GetServerService(typeof(IServiceInterface)) as IServiceInterface;
        }

        private void WalletTopUpScreen_Load(object sender, EventArgs e)
        {
            if (this.service != null)
            {
                service.GetWalletPaymentLimit(ref walletAmountMaxLimit, ref walletAmountMinLimit);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A zero amount skips both limit checks, so with a minimum of 10 an amount of 0 still
            // closes with OK.
            if (Decimal.Zero != this.currencyEditorAmount.Value)
            {
                if (this.currencyEditorAmount.Value > walletAmountMaxLimit)
                {
                    // Replace turns literal backslash-r-backslash-n sequences in the resource text
                    // into real line breaks; the same message, showing both limits, appears for
                    // either bound.
                    MessageBox.Show(
                        string.Format(Properties.Resources.WalletText, walletAmountMinLimit, walletAmountMaxLimit).Replace("\\r\\n", "\r\n"),
                        WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                else if (this.currencyEditorAmount.Value < walletAmountMinLimit)
                {
                    MessageBox.Show(
                        string.Format(Properties.Resources.WalletText, walletAmountMinLimit, walletAmountMaxLimit).Replace("\\r\\n", "\r\n"),
                        WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Reads the editor directly, so it holds whatever was entered even after Cancel.
        /// </summary>
        public decimal WalletAmount
        {
            get { return this.currencyEditorAmount.Value; }
        }
    }
}
