/*
 * Provides a Refresh command whose status depends only on whether a document is loaded; setting
 * the status throws, so no event can change it.
 */
using System;
using System.Windows.Forms;


namespace ValnoLia.Client.JalneLor.WebBrowser
{
    class RefreshService : WebBrowserServiceBase
    {
        public override ServiceStatuses Status
        {
            get
            {
                // refresh not used when document is empty
                if (Screen.WebBrowser.Document == null)
                    return ServiceStatuses.Disable;
                else
                    return ServiceStatuses.Enable;
            }
            set
            {

                throw new InvalidOperationException("You can not set status for this service; it's depend on the document");
            }
        }

        public override void Invoke(params object[] argsobject)
        {
            // The status check stops Refresh from being called while no document is loaded.
            if (Status == ServiceStatuses.Disable)
                return;

            Screen.WebBrowser.Refresh();
        }
    }
}
