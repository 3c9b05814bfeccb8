/*
 * Provides a Stop command that is enabled while the browser is busy. ProgressChanged copies IsBusy
 * into the status, and Invoke stops the current load unless the status is Disable.
 */
using System;
using System.Windows.Forms;

namespace ValnoLia.Client.JalneLor.WebBrowser
{
    class StopLoadingService : WebBrowserServiceBase
    {
        protected override void OnInitialized()
        {
            Screen.WebBrowser.ProgressChanged += new WebBrowserProgressChangedEventHandler(WebBrowser_ProgressChanged);
        }

        public override ServiceStatuses Status
        {
            get
            {
                try
                {
                    if (Screen.WebBrowser.Document == null)
                        return ServiceStatuses.Disable;
                    else
                        return base.Status;
                }
                catch (UnauthorizedAccessException) // Access is denied.
                {
                    // Unlike Back and Forward, denied access counts as Enable, so Stop stays
                    // available when the document cannot be read.
                    return ServiceStatuses.Enable;
                }
            }
            set
            {
                base.Status = value;
            }
        }

        public override void Invoke(params object[] argsobject)
        {
            if (this.Status == ServiceStatuses.Disable)
                return;

            Screen.WebBrowser.Stop();
        }

        private void WebBrowser_ProgressChanged(object sender, WebBrowserProgressChangedEventArgs e)
        {
            // Progress events are raised during loading, so the status follows IsBusy while a page
            // loads.
            this.Status = Screen.WebBrowser.IsBusy ? ServiceStatuses.Enable : ServiceStatuses.Disable;
        }
    }
}
