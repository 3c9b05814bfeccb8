/*
 * Tracks the screen's web browser loading state as a service status: after OnInitialized
 * subscribes, each progress event stores Enable while the browser is busy and Hidden otherwise,
 * and reads return Hidden whenever the document is missing or inaccessible.
 */
using System;
using System.Windows.Forms;

namespace ValnoLia.Client.JalneLor.WebBrowser
{
    class BusyProgressService : WebBrowserServiceBase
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
                    // A missing document overrides the stored status.
                    if (Screen.WebBrowser.Document == null)
                    {
                        return ServiceStatuses.Hidden;
                    }
                    else
                    {
                        return base.Status;
                    }
                }
                catch( UnauthorizedAccessException )
                {
                    // Access to the document can be refused; that is reported as Hidden too.
                    return ServiceStatuses.Hidden;
                }
            }
            set
            {
                base.Status = value;

            }
        }
        public override void Invoke(params object[] argsobject)
        {
        }

        void WebBrowser_ProgressChanged(object sender, WebBrowserProgressChangedEventArgs e)
        {
            Status = Screen.WebBrowser.IsBusy ?  ServiceStatuses.Enable : ServiceStatuses.Hidden;
        }
    }
}
