using System;
using System.Windows.Forms;

using ValnoLia.Documents.UI.Dictionaries;
using DocumentType = ValnoLia.Documents.Client.Management.DocumentType;

namespace ValnoLia.Documents.UI.Components.WorkCenter
{
    /// <summary>
    /// Opens the web page of a work center document type that is served by an external service
    /// (the "Order magic" types: Idoo receiving, inventory import and updates) instead of a
    /// document editor. The address is the document type's Url from the work center; a type whose
    /// IsInternalBrowser is set opens in the program's own browser window, any other in the
    /// system's browser.
    /// </summary>
    public static class OpenExternal
    {
        /// <param name="action">Caption of the window and of the messages (the process name).</param>
        /// <param name="documentTypeId">The work center document type whose page is opened.</param>
        /// <param name="browser">The internal browser asked for ("chromium" is the program's own).</param>
        public static void OpenExternalService(string action, int documentTypeId, string browser)
        {
            DocumentType documentType = DictionarySource.LookupDictionaryObject("DocumentTypes", documentTypeId, false) as DocumentType;
            string url = documentType != null ? documentType.Url : null;

            if (String.IsNullOrEmpty(url))
            {
                MessageBox.Show(String.Format("'{0}' has no address for this document type.", action), action, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            bool internalBrowser = documentType.IsInternalBrowser != 0
                && "chromium".Equals(browser, StringComparison.OrdinalIgnoreCase);

            if (internalBrowser)
            {
                WirelessClient.Manage.ChromiumWebBrowserForm form = new WirelessClient.Manage.ChromiumWebBrowserForm(url);
                form.Text = action;
                form.MdiParent = WirelessClient.ApplicationClient.ApplicationMainForm;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.Show();
            }
            else
            {
                System.Diagnostics.Process.Start(url);
            }
        }
    }
}
