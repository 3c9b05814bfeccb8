/*
 * Saves the opening document when OK is clicked. It checks the tax code, saves through the
 * manager, shows the returned message and sends the OPEN notification. It then closes the form
 * with OK, which skips the closing prompt.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValnoLia.Documents.UI;
using MelreVex.Wireless;

namespace ValnoLia.Client.POSClosing.Open
{
    class OKService : OpenRegisterServiceBase
    {
        protected override void OnInitialized()
        {
            Screen.buttonOK.Click += buttonOK_Click;
        }
        public override void Invoke()
        {
            if (!Facade.CheckCanOpenRegisterTaxCode(Screen))
            {
                return;
            }
            List<string> retVal = new List<string>();
            try
            {
                // The first entry of the returned list is the message shown to the user. The
                // second, if it parses as an integer, becomes the permission manager's branch id,
                // which SendNotificationMQ later reports as the batch id.
                retVal = Manager.SaveOpeningDocument(Document);
                int branchId;
                if (int.TryParse(retVal[1], out branchId))
                {
                    WirelessClient.ApplicationClient.Instance.MyPermissionManager.BranchId = branchId;
                }
            }
            catch (WirelessException ex)
            {
                // Server-side errors show their own message, and the form stays open.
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

            MessageBox.Show(retVal[0], WorkspaceCore.MessageBoxCaption,
                MessageBoxButtons.OK, MessageBoxIcon.Information);
            SendNotificationMQ("OPEN");

            Screen.DialogResult = DialogResult.OK;
            Screen.Close();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Invoke();
        }
    }
}
