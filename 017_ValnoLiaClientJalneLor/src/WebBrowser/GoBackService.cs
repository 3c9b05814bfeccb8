/*
 * Provides the browser screen's Back command. It subscribes to CanGoBackChanged on initialization,
 * starts disabled, and copies CanGoBack into its status after that. The Status getter reports
 * Disable while no document is loaded or when reading the document is denied, and Invoke navigates
 * back only if the status is not Disable.
 */
using System;
using System.Windows.Forms;
using System.Security.Permissions;

namespace ValnoLia.Client.JalneLor.WebBrowser
{
    class GoBackService : WebBrowserServiceBase
    {
        protected override void OnInitialized()
        {
            Screen.WebBrowser.CanGoBackChanged += new EventHandler(WebBrowser_CanGoBackChanged);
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
                    // A page whose document cannot be read is treated as having nowhere to go back
                    // to.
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

            Screen.WebBrowser.GoBack();
        }

        private void WebBrowser_CanGoBackChanged(object sender, EventArgs e)
        {
            // Runs on every change, so the status follows the browser's history without polling.
            this.Status = Screen.WebBrowser.CanGoBack ? ServiceStatuses.Enable : ServiceStatuses.Disable;
        }
    }
}
