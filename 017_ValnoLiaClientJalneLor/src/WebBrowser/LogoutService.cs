/*
 * Keeps the browser screen open until the site's logout page loads. The first close attempt is
 * cancelled and runs Logout, which shows a pulsing progress panel, navigates to the logout path on
 * the configured site's scheme and host, and pumps messages for about four seconds. When a
 * document completes, the handler sets _allowclosing and closes the screen, and FormClosing then
 * lets the close through.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;


namespace ValnoLia.Client.JalneLor.WebBrowser
{
    class LogoutService : WebBrowserServiceBase
    {
        const string LogoutURIPath = "/portal/channel/logout.xhtml";

        /// <summary>
        /// Set only by the completed-document handler; once true, FormClosing no longer cancels.
        /// </summary>
        bool _allowclosing;
        /// <summary>
        /// Set on the first cancelled close and never reset, so if the logout page never completes,
        /// the next close attempt is not cancelled.
        /// </summary>
        bool _alreadyprocessing;

        protected override void OnInitialized()
        {
            // deny from closing screen; MDIChild not allow to close by user
            // user must use logout link to close screen
            this.Screen.FormClosing += new FormClosingEventHandler(Screen_FormClosing);
        }

        public override void Invoke(params object[] argsobject)
        {
            this.Logout();
        }


        void Screen_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this._allowclosing)
                return;
            if (_alreadyprocessing)
                return;

            _alreadyprocessing = true;
            e.Cancel = true;
            this.Invoke();
        }

        private void Logout()
        {
            this.ShowProgressPanel();

            // The handler is added on each Logout call, and whichever document completes next
            // closes the screen.
            Screen.WebBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(WebBrowser_DocumentCompletedLogout);
            var abortLevelOneSite = WirelessClient.ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue("SELTAVORalbeLia", "WEBSITEURL");
            Uri urlv = new Uri(abortLevelOneSite);
            var url = urlv.GetComponents(UriComponents.SchemeAndServer, UriFormat.Unescaped);

            url = string.Format("{0}{1}", url, LogoutService.LogoutURIPath);

            // Hides script error dialogs that would otherwise block the message pumping below.
            Screen.WebBrowser.ScriptErrorsSuppressed = true;
            Screen.WebBrowser.Navigate(url);

            try
            {
                Thread.Sleep(100);
                // 100 ms plus 400 steps of 10 ms gives at least about 4.1 seconds; DoEvents lets
                // the completed handler run, and the loop leaves early once it has set
                // _allowclosing.
                for (int timeout = 0; timeout < 400; timeout++)
                { // set loop's time 400*10 = 4 second
                    Thread.Sleep(10);
                    Application.DoEvents();
                    if (this._allowclosing)
                        break;
                }
            }
            catch
            { }
        }

        private void ShowProgressPanel()
        {
            var panel = Screen.tableLayoutPanelProgress;
            panel.Dock = DockStyle.Fill;
            panel.Visible = true;

            Application.DoEvents();

            // A pool thread pulses the caption from gray 175 to white 255 and back in steps of 5,
            // 17 steps each way at 55 ms, or about 0.9 seconds per half.
            ThreadPool.QueueUserWorkItem((obj) =>
            {
                try
                {
                    while (true)
                    {
                        for (int i = 175; i <= 255; i += 5)
                        {
                            // The loop ends once the screen's handle is gone; a failure after
                            // disposal ends it through the catch.
                            if (Screen.IsHandleCreated == false)
                                return;

                            // Invoke is synchronous, so the captured i still holds this step's
                            // value when the color is set on the UI thread.
                            Screen.Invoke(new MethodInvoker(() =>
                            {
                                Screen.labelProgressCaption.Appearance.ForeColor =
                                    Color.FromArgb((byte)i, (byte)i, (byte)i);
                            }));

                            Thread.Sleep(55);
                            Application.DoEvents();
                        }
                        for (int i = 255; i >= 175; i -= 5)
                        {
                            if (Screen.IsHandleCreated == false)
                                return;

                            Screen.Invoke(new MethodInvoker(() =>
                            {
                                Screen.labelProgressCaption.Appearance.ForeColor =
                                    Color.FromArgb((byte)i, (byte)i, (byte)i);
                            }));

                            Thread.Sleep(55);
                            Application.DoEvents();
                        }
                    }
                }
                catch
                {
                    // handle exception that throses by thread after controls disposed
                }
            });
        }

        private void WebBrowser_DocumentCompletedLogout(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Set before Close so that the FormClosing handler lets this close through.
            _allowclosing = true;
            this.Screen.Close();
        }

    }
}
