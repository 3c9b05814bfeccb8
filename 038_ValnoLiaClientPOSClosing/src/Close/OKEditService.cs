/*
 * Saves the edited closing when OK is clicked. It stamps the document with the current user, saves
 * through Manager.SaveEditClosedDocument, shows the returned message and closes with an OK result.
 * On a WirelessException the server's message is shown; any other exception shows a generic error
 * and goes to WorkspaceCore.HandleException. On either failure the form stays open.
 */
using System;
using System.Windows.Forms;
using ValnoLia.Client.POSClosing.Properties;
using ValnoLia.Documents.UI;
using MelreVex.Wireless;

namespace ValnoLia.Client.POSClosing.Close
{
    class OKEditService : EditRegisterServiceBase
    {
        protected override void OnInitialized()
        {
            Screen.buttonOK.Click += buttonOK_Click;
        }

        public override void Invoke()
        {
            string message = "Cash register updated now";

            Document.EditedBy = WirelessClient.ApplicationClient.Instance.UserName;

            try
            {
                message = Manager.SaveEditClosedDocument(Document);
            }
            catch (WirelessException ex)
            {
                MessageBox.Show(Screen, ex.Message, WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Screen, Resources.ErrorClosePOS, WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                WorkspaceCore.HandleException(ex);
                return;
            }

            MessageBox.Show(Screen, message, WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.None);

            // The result is set before Close so that CancelEditService's closing handler sees OK
            // and skips its prompt.
            Screen.DialogResult = DialogResult.OK;
            Screen.Close();
        }

        void buttonOK_Click(object sender, EventArgs e)
        {
            Invoke();
        }
    }
}
