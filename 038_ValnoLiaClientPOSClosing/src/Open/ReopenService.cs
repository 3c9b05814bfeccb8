/*
 * Reopens the register from its button: after the tax code check it saves the reopening document,
 * reports success, sends the REOPEN notification and closes the form with OK.
 */
using System;
using System.Windows.Forms;
using ValnoLia.Documents.UI;
using MelreVex.Wireless;

namespace ValnoLia.Client.POSClosing.Open
{
    class ReopenService : OpenRegisterServiceBase
    {
        protected override void OnInitialized()
        {
            Screen.btReopenRegister.Click += btReopenRegister_Click;
        }

        public override void Invoke()
        {
            // A failed check leaves the form open with nothing saved.
            if (!Facade.CheckCanOpenRegisterTaxCode(Screen))
            {
                return;
            }
            try
            {
                Manager.SaveReopeningDocument(Document);
            }
            catch (WirelessException ex)
            {
                // Either failure shows a message and returns before the notification, so nothing
                // is sent for an unsaved reopen.
                MessageBox.Show(ex.Message, WorkspaceCore.MessageBoxCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Properties.Resources.ErrorOpenPOS,
                        WorkspaceCore.MessageBoxCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                WorkspaceCore.HandleException(ex);
                return;
            }
            MessageBox.Show(Properties.Resources.ReopenedInfo, WorkspaceCore.MessageBoxCaption,
               MessageBoxButtons.OK, MessageBoxIcon.Information);

            // With REOPEN only the OSMS event can be sent; the alert message is skipped.
            SendNotificationMQ("REOPEN");

            Screen.DialogResult = DialogResult.OK;
            Screen.Close();
        }

        private void btReopenRegister_Click(object sender, EventArgs e)
        {
            Invoke();
        }
    }
}
