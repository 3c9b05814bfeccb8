using System;
using System.Diagnostics;
using CefSharp.Handler;

namespace MelreVex.Wireless.Client
{
    /// <summary>
    /// Life-span handler of the client's CefSharp browsers: a popup or new window (a link with
    /// target _blank, window.open) is not opened as a second Chromium window but handed to the
    /// system's default browser.
    /// </summary>
    public class WirelessLifeSpanHandler : LifeSpanHandler
    {
        /// <summary>
        /// Opens the popup's target in the default browser. Returns true when the browser's own
        /// popup is to be cancelled (an http/https/mailto target was handed on), false to leave
        /// any other target to the default handling.
        /// </summary>
        protected virtual bool OpenPopup(string targetUrl)
        {
            Uri target;
            if (string.IsNullOrEmpty(targetUrl) || !Uri.TryCreate(targetUrl, UriKind.Absolute, out target))
                return false;
            if (target.Scheme != Uri.UriSchemeHttp && target.Scheme != Uri.UriSchemeHttps && target.Scheme != Uri.UriSchemeMailto)
                return false;
            Process.Start(new ProcessStartInfo(target.AbsoluteUri) { UseShellExecute = true });
            return true;
        }
    }
}
