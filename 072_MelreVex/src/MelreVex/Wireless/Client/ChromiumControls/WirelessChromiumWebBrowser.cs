/*
 * A Chromium browser control that can hide the context menu, prompts for a retry when a top-level
 * page fails to load, and saves downloads to the user's Downloads folder. A download whose page
 * URL contains RunTemplate is saved without a dialog, announced, and offered to be run once
 * complete. Other downloads show Chromium's save dialog. A private CfxClient is handed to each
 * popup, so popups route downloads and further popups through the same methods as the main view.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Chromium;
using Chromium.Event;
using Chromium.WebBrowser;

namespace MelreVex.Wireless.Client.ChromiumControls
{
    public class WirelessChromiumWebBrowser : ChromiumWebBrowser
    {
        /// <summary>
        /// Client given to popups; its download and life-span handlers are wired to this control's
        /// own handler methods.
        /// </summary>
        private readonly CfxClient _client;

        public bool DisableContextMenu { get; set; }
        public string RunTemplate { get; set; }

        public WirelessChromiumWebBrowser()
            : this(null) { }

        public WirelessChromiumWebBrowser(String initialUrl) : base(initialUrl)
        {
            _client = new CfxClient();

            var downloadHandler = new CfxDownloadHandler();
            downloadHandler.OnBeforeDownload += DownloadHandler_OnBeforeDownload;
            downloadHandler.OnDownloadUpdated += DownloadHandler_OnDownloadUpdated;

            var lifeSpanHanlder = new CfxLifeSpanHandler();
            lifeSpanHanlder.OnBeforePopup += LifeSpanHandler_OnBeforePopup;

            // The delegates capture the two handler objects, so every popup that asks this client
            // receives the same instances.
            _client.GetDownloadHandler += delegate(object o, CfxGetDownloadHandlerEventArgs args)
                { args.SetReturnValue(downloadHandler); };

            _client.GetLifeSpanHandler += delegate(object o, CfxGetLifeSpanHandlerEventArgs args)
                { args.SetReturnValue(lifeSpanHanlder); };

            ContextMenuHandler.OnBeforeContextMenu += delegate(object sender, CfxOnBeforeContextMenuEventArgs args)
                {
                    if (DisableContextMenu)
                        args.Model.Clear();
                };

            // The main view's built-in handlers get the same methods, so the main view and popups
            // behave alike.
            LifeSpanHandler.OnBeforePopup += LifeSpanHandler_OnBeforePopup;
            DownloadHandler.OnBeforeDownload += DownloadHandler_OnBeforeDownload;
            DownloadHandler.OnDownloadUpdated += DownloadHandler_OnDownloadUpdated;

            RequestHandler.OnResourceLoadComplete += delegate(object sender, CfxOnResourceLoadCompleteEventArgs args)
                {
                    // Only a failed main-frame load that received no bytes and is not a file URL
                    // shows the prompt, so loading the local fallback page never triggers it.
                    if (args.Request.ResourceType == CfxResourceType.MainFrame
                        && args.Status == CfxUrlRequestStatus.Failed
                        && args.ReceivedContentLength == 0
                        && !args.Request.Url.Contains("file://"))
                    {
                        // The event can arrive off the UI thread, and the message box must be
                        // shown on the thread that owns the control.
                        if (InvokeRequired)
                        {
                            Invoke(new Action(() => OnRequestStatusFailed(args)));
                        }
                        else
                        {
                            OnRequestStatusFailed(args);
                        }
                    }
                };
        }

        private void OnRequestStatusFailed(CfxOnResourceLoadCompleteEventArgs args)
        {
            const string message =
                "Please check if you are connected to the internet and click 'Retry'.\r\n\r\n"
                + "This connection error maybe related to the missing, expired "
                + "or if selected invalid Digital Certificate.\r\n"
                + "If related to the Digital Certificate please click 'Cancel' and correct the issue with Digital Certificate.";
            // Retry reloads and bypasses the cache. Cancel loads a local error page whose path is
            // resolved against the process's current working directory.
            if (MessageBox.Show(this, message, "Unable to Connect!",
                MessageBoxButtons.RetryCancel) == DialogResult.Retry)
            {
                args.Browser.ReloadIgnoreCache();
            }
            else
            {
                LoadUrl("file://" + Path.GetFullPath("./JsGames/WirelessT-Rex/neterror.html"));
            }
        }

        void DownloadHandler_OnDownloadUpdated(object sender, CfxOnDownloadUpdatedEventArgs e)
        {
            // The main frame's URL is checked when the update arrives, not when the download
            // began.
            if (e.DownloadItem.IsComplete && IsRunFile(e.Browser.MainFrame.Url))
            {
                var path = e.DownloadItem.FullPath;
                // Invoke blocks this callback until the user answers on the UI thread.
                var answer = (DialogResult)Invoke(new Func<DialogResult>(() => MessageBox.Show(this,
                    "Do you want to run the downloaded file?\r\n\r\n" + path,
                    ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question)));
                if (answer == DialogResult.Yes)
                {
                    Process.Start(path);
                }
            }
        }

        private void LifeSpanHandler_OnBeforePopup(object sender, CfxOnBeforePopupEventArgs e)
        {
           // This puts the popup's downloads and nested popups through the handlers set up in the
           // constructor.
           e.Client = _client;
        }

        private void DownloadHandler_OnBeforeDownload(object sender, CfxOnBeforeDownloadEventArgs e)
        {
            if (!e.Callback.IsDisposed)
            {
                // The callback is disposed after Continue, so it is used only once.
                using (e.Callback)
                {
                    if (IsRunFile(e.Browser.MainFrame.Url))
                    {
                        // The second argument false saves silently to the Downloads path; true,
                        // below, shows the save dialog with that path suggested.
                        e.Callback.Continue(GetDownloadsFolder() + @"\" + e.SuggestedName, false);
                        Invoke(new Action(() => MessageBox.Show(null, @"Download has started, application for Screen Sharing in progress, please wait.", ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk)));
                    }
                    else
                    {
                        e.Callback.Continue(GetDownloadsFolder() + @"\" + e.SuggestedName, true);
                    }
                }
            }
        }

        private bool IsRunFile(string url)
        {
            return !string.IsNullOrWhiteSpace(RunTemplate)
                && url.Contains(RunTemplate);
        }

        private string GetDownloadsFolder()
        {
            string savePath;
            // A profile path P gives P\Downloads, created if missing; an empty profile path falls
            // back to the common Documents folder, which is not created.
            string downloads = "Downloads";
            string profile = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            if (!String.IsNullOrEmpty(profile))
            {
                if (!Directory.Exists(Path.Combine(profile, downloads)))
                {
                    Directory.CreateDirectory(Path.Combine(profile, downloads));
                    savePath = Path.Combine(profile, downloads);
                }
                else
                {
                    savePath = Path.Combine(profile, downloads);
                }
            }
            else
            {
                savePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
            }

            return savePath;
        }
    }
}
