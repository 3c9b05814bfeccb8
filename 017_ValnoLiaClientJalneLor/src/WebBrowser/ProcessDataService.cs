/*
 * Takes the confirmation data the site produces and passes it to the screen's handler. Each
 * completed page is searched for the pay/print link, and clicking it calls the page's getXML
 * script and hands the result to Invoke. Invoke parses it into an ActivationDocument, rejects it
 * if its MEID differs from the screen document's, may ask for a wallet top-up amount, and shows a
 * progress window while a pool thread fetches the bill amount. Back on the UI thread it closes the
 * progress window, calls DataReceived and closes the screen.
 */
using System;
using System.Windows.Forms;
using ValnoLia.JalneLor.Contract;
using ValnoLia.Documents.UI;
using System.Xml;
using ValnoLia.Client.JalneLor.BrowserScreen;
using System.Threading;
using MelreVex.Wireless.Business;


namespace ValnoLia.Client.JalneLor.WebBrowser
{
    class ProcessDataService : WebBrowserServiceBase
    {
        /// <summary>
        /// Element id of the link on the site's confirmation page and the name of the page script
        /// that returns its XML.
        /// </summary>
        const string TrackLinkId = "ConfirmationForm:pay_print";
        const string JavaScriptMethodName = "getXML";

        protected override void OnInitialized()
        {
            Screen.WebBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(WebBrowser_DocumentCompleted);
        }

        public override void Invoke(params object[] argsobject)
        {
            // A missing or non-string first argument is rejected the same way.
            if (argsobject.Length == 0)
                throw new ArgumentException("the first item in params array must be string", "argsobject");

            string webSiteXML = argsobject[0] as string;

            if (webSiteXML == null)
                throw new ArgumentException("the first item in params array must be string", "argsobject");

            ActivationDocument receivedDocument = null;
            try
            {
                // Malformed XML and document errors are shown to the user and stop processing.
                receivedDocument = new ActivationDocument(webSiteXML);
            }
            catch (XmlException)
            {
                MessageBox.Show(this.Screen, Properties.Resources.WrongXmlFromSite, WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK);
                return;
            }
            catch (ValnoLia.Documents.UI.Core.DocumentsUIException ex)
            {
                MessageBox.Show(this.Screen, ex.Message, WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK);
                return;
            }

            // Equals is exact and case-sensitive, and the screen document's MEID is not trimmed
            // here.
            if (!this.Document.MEID.Equals(receivedDocument.MEID))
            {
                MessageBox.Show(this.Screen, Properties.Resources.WrongMEIDGivenMessage, WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK);
                return;
            }

            // The wallet prompt appears unless the setting is exactly "1"; if the dialog is
            // cancelled, the document's WalletAmount is left untouched.
            if ("1" != WirelessClient.ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue("SELTAVORalbeLia", "IsUseOldAPI"))
            {
                using (var walletDialog = new WalletTopUpScreen())
                {
                    if (walletDialog.ShowDialog() == DialogResult.OK)
                    {
                        receivedDocument.WalletAmount = walletDialog.WalletAmount;
                    }
                }
            }


            // Showing the progress window with the screen as owner keeps it above the screen while
            // the pool thread works.
            var progress = new BrowserScreen.RatorProgressScreen();
            progress.MdiParent = null;
            progress.Show(this.Screen);

            var manager = new Manager();
            ThreadPool.QueueUserWorkItem((state) =>
            {
                try
                {
                    // Only WirelessException is caught here; it closes the progress window and
                    // shows a message on the UI thread.
                    receivedDocument.BillAmount = manager.GetBillPaymentAmount(receivedDocument.AccountNumber, WorkspaceCore.GetCurrentLoginedStoreID(),-1);
                }
                catch (MelreVex.Wireless.WirelessException)
                {
                    Screen.Invoke(new MethodInvoker(() => {
                        progress.Close();
                        MessageBox.Show(this.Screen, Properties.Resources.WrongCRDatorResponse, WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK);
                    }));
                    return;
                }

                // Screen.Invoke moves the rest onto the UI thread, because the progress window,
                // the handler and Close all touch controls.
                Screen.Invoke(new MethodInvoker(() =>
                {
                    progress.Close();

                    try
                    {
                        // If DataReceived throws, Close is skipped and the screen stays open;
                        // permission errors get a message and other errors go to HandleException.
                        this.Screen.Handler.DataReceived(receivedDocument);
                        this.Screen.Close();
                    }
                    catch (MelreVex.Wireless.Client.Exceptions.UserHasNotPermissionForThisObject)
                    {
                        MessageBox.Show(this.Screen, Properties.Resources.WrongCRDatorResponse, WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK);
                    }
                    catch (Exception ex)
                    {
                        WorkspaceCore.HandleException(ex);
                    }
                }));
            });
                
        }

        private void WebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            HtmlElement link = Screen.WebBrowser.Document.GetElementById(TrackLinkId);
            if (link == null)
                return;
            try
            {
                // Removing the handler before adding it keeps a single subscription when
                // DocumentCompleted fires more than once for the same page.
                link.Click -= new HtmlElementEventHandler(Link_Click);
                link.Click += new HtmlElementEventHandler(Link_Click);
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        private void Link_Click(object sender, HtmlElementEventArgs e)
        {
            try
            {
                // A script result that is not a string becomes null, and Invoke then throws
                // ArgumentException, which HandleException receives here.
                string receiveValue = Screen.WebBrowser.Document.InvokeScript(JavaScriptMethodName) as string;
                this.Invoke(receiveValue);
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }
    }
}
