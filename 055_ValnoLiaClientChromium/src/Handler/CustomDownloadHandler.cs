using MelreVex.Wireless.Client;
using CefSharp;
using CefSharp.Handler;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace ValnoLia.Client.Chromium.Handler
{
    public class CustomDownloadHandler : DownloadHandler
    {
        public string RunTemplate { get; set; }

        private bool IsRunFile(string url)
        {
            return !string.IsNullOrWhiteSpace(RunTemplate) && url.Contains(RunTemplate);
        }

        private string GetDownloadsFolder()
        {
            string profilePath;
            string nameDefaultDownloads = "Downloads";
            if (!string.IsNullOrEmpty(profilePath = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile)))
            {
                if (!Directory.Exists(Path.Combine(profilePath, nameDefaultDownloads)))
                {
                    Directory.CreateDirectory(Path.Combine(profilePath, nameDefaultDownloads));
                    profilePath = Path.Combine(profilePath, nameDefaultDownloads);
                }
                else
                    profilePath = Path.Combine(profilePath, nameDefaultDownloads);
            }
            else
                profilePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
            return profilePath;
        }

        protected override bool OnBeforeDownload(IWebBrowser chromiumWebBrowser, IBrowser browser, DownloadItem downloadItem, IBeforeDownloadCallback callback)
        {
            if (!callback.IsDisposed)
            {
                using (callback)
                {
                    if (IsRunFile(browser.MainFrame.Url))
                    {
                        callback.Continue($"{GetDownloadsFolder()}\\{ downloadItem.SuggestedFileName }", showDialog: false);
                        MessageBox.Show(null, "Download has started, application for Screen Sharing in progress, please wait.", ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                        callback.Continue($"{GetDownloadsFolder()}\\{ downloadItem.SuggestedFileName }", showDialog: true);
                }
            }
            return (base.OnBeforeDownload(chromiumWebBrowser, browser, downloadItem, callback));
        }

        protected override void OnDownloadUpdated(IWebBrowser chromiumWebBrowser, IBrowser browser, DownloadItem downloadItem, IDownloadItemCallback callback)
        {
            if (downloadItem.IsComplete && IsRunFile(browser.MainFrame.Url))
                Process.Start(downloadItem.FullPath);
        }
    }
}
