/*
 * Sends request messages through the workspace communication manager and interprets the responses
 * that come back. SendRequest hands a message and a callback to the manager. TryResponse is meant
 * to be called with the response text; it returns true only for a successful status and otherwise
 * tells the user what went wrong. Connection-lost markers are checked before any parsing, and
 * parse failures are reported through the workspace exception handler.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using wscommon;

namespace ValnoLia.Documents.UI.Core
{
    public class RequestComponent
    {
        public delegate void OnResponseFunctionPointer(string Message);

        /// <summary>
        /// True means only that the request was handed off without an exception, not that a
        /// response arrived.
        /// </summary>
        public bool SendRequest(Delegate Callback, string Message)
        {
            try
            {
                WorkspaceCore.AppClient.cltCommunicationManager.Request(Callback, Message);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public virtual bool TryResponse(string Response)
        {
            int saveStatus = 0;
      
            // Connection-lost markers return false without showing anything to the user.
            if (Response.Equals("SILENT_CONNECTION_LOST"))
            {
                return false;
            }
            if (Response.Equals("CONNECTION_LOST"))
            {
                return false;
            }

            try
            {
                ResponseMessage container = ResponseMessage.RestoreObject(Response);
                // A status of 0 means success.
                if (container.Status == 0L || saveStatus == container.Status
                    && saveStatus != 0)
                {
                    return true;
                }

                try
                {
                    // These two status codes carry a message for the user and are shown as plain
                    // information rather than as an error screen.
                    if (container.Status == 50100L || container.Status == 60000L)
                    {
                        // Message
                        MessageBox.Show(container.StatusDetails,
                            WorkspaceCore.MessageBoxCaption,
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }

                    // Any other status is looked up in the application's error table and shown in
                    // a modal error screen owned by the main form.
                    ApplicationError error = ApplicationProtocol.getErrorbyCode(container.Status);
                    Form errorDialog = new WirelessClient.ApplicationErrorScreen(
                        WirelessClient.ApplicationClient.Instance,
                        error.ErrorDescription, container.StatusDetails);

                    // This keeps the dialog a top-level form, which is required for a form shown
                    // modally.
                    errorDialog.MdiParent = null;
                    errorDialog.ShowDialog(WirelessClient.ApplicationClient.ApplicationMainForm);
                    return false;
                }
                catch (Exception ex)
                {
                    WorkspaceCore.HandleException(ex);
                }
                return false;
            }
            catch (XmlException ex)
            {
                MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.NotValidReponseLog),
                    WorkspaceCore.MessageBoxCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                WorkspaceCore.HandleException(ex);
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }

            return false;


        }

    }
}
