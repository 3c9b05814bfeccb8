/*
 * Provides the browser screen's Forward command. It subscribes to CanGoForwardChanged on
 * initialization, starts disabled, and copies CanGoForward into its status after that. The Status
 * getter reports Disable while no document is loaded or when reading the document is denied, and
 * Invoke navigates forward only if the status is not Disable.
 */
using System;
using System.Windows.Forms;


namespace ValnoLia.Client.JalneLor.WebBrowser
{
    class GoForwardService : WebBrowserServiceBase
    {
        protected override void OnInitialized()
        {
            Screen.WebBrowser.CanGoForwardChanged += new EventHandler(WebBrowser_CanGoForwardChanged);
            this.Status = ServiceStatuses.Disable;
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
                    // A page whose document cannot be read is treated as having nowhere to go
                    // forward to.
                    return ServiceStatuses.Disable;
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

            Screen.WebBrowser.GoForward();
        }

        private void WebBrowser_CanGoForwardChanged(object sender, EventArgs e)
        {
            // Runs on every change, so the status follows the browser's history without polling.
            this.Status = Screen.WebBrowser.CanGoForward ? ServiceStatuses.Enable : ServiceStatuses.Disable;
        }
    }
}
