// Stand-in for CefSharp.WinForms (not the original library): the browser control. It keeps the
// address it is asked to load and, once its window exists, goes through a navigation the way the
// handlers expect: the request handler's resource handler may add headers or cancel the request;
// a request let through becomes the main frame's address and raises FrameLoadEnd and TitleChanged.
// Nothing is fetched or drawn (there is no Chromium engine) and scripts are not run.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : Control, IWebBrowser
    {
        private readonly Browser _browser = new Browser();
        private readonly JavascriptObjectRepository _javascriptObjectRepository = new JavascriptObjectRepository();
        private string _pendingAddress;
        private string _pendingTitle;

        public ChromiumWebBrowser()
            : this(null)
        {
        }

        public ChromiumWebBrowser(string address)
        {
            _pendingAddress = address;
        }

        public event EventHandler<FrameLoadEndEventArgs> FrameLoadEnd;

        public event EventHandler<TitleChangedEventArgs> TitleChanged;

        public IJavascriptObjectRepository JavascriptObjectRepository => _javascriptObjectRepository;

        public IRequestHandler RequestHandler { get; set; }

        public IKeyboardHandler KeyboardHandler { get; set; }

        public IContextMenuHandler MenuHandler { get; set; }

        public ILifeSpanHandler LifeSpanHandler { get; set; }

        public IDownloadHandler DownloadHandler { get; set; }

        /// <summary>Null until the control's window (and with it the browser) has been created.</summary>
        public IBrowser GetBrowser()
        {
            return IsHandleCreated && !_browser.IsDisposed ? _browser : null;
        }

        public IFrame GetMainFrame()
        {
            return _browser.MainFrame;
        }

        public void LoadUrl(string url)
        {
            Navigate(url, null);
        }

        /// <summary>Loads the page from the given HTML, as a data: address.</summary>
        public void LoadHtml(string html, bool requiresPostMessageSupport)
        {
            html = html ?? string.Empty;
            var address = "data:text/html;base64," + Convert.ToBase64String(Encoding.UTF8.GetBytes(html));
            var title = Regex.Match(html, @"<title[^>]*>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            Navigate(address, title.Success ? title.Groups[1].Value.Trim() : null);
        }

        /// <summary>The script goes to the main frame, which does not run it.</summary>
        public void ExecuteScriptAsync(string script)
        {
            _browser.MainFrame.ExecuteJavaScriptAsync(script);
        }

        /// <summary>Pastes into the page's focused element; there is no page content to paste into.</summary>
        public void Paste()
        {
        }

        private void Navigate(string address, string title)
        {
            if (string.IsNullOrEmpty(address))
            {
                return;
            }

            if (!IsHandleCreated)
            {
                // The browser starts with the window; the last address asked for loads then.
                _pendingAddress = address;
                _pendingTitle = title;
                return;
            }

            BeginInvoke(new Action(() => CompleteNavigation(address, title)));
        }

        private void CompleteNavigation(string address, string title)
        {
            if (_browser.IsDisposed)
            {
                return;
            }

            var frame = _browser.MainFrame;
            var request = new Request(address, ResourceType.MainFrame);
            var requestHandler = RequestHandler;
            if (requestHandler != null)
            {
                var disableDefaultHandling = false;
                var resourceRequestHandler = requestHandler.GetResourceRequestHandler(this, _browser, frame, request, true, false, string.Empty, ref disableDefaultHandling);
                if (resourceRequestHandler != null)
                {
                    var callback = new RequestCallback();
                    resourceRequestHandler.OnBeforeResourceLoad(this, _browser, frame, request, callback);
                    if (callback.IsCancelled || _browser.IsDisposed)
                    {
                        return;
                    }
                }
            }

            frame.Url = address;
            FrameLoadEnd?.Invoke(this, new FrameLoadEndEventArgs(_browser, frame));
            TitleChanged?.Invoke(this, new TitleChangedEventArgs(_browser, string.IsNullOrEmpty(title) ? address : title));
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (_pendingAddress != null)
            {
                var address = _pendingAddress;
                var title = _pendingTitle;
                _pendingAddress = null;
                _pendingTitle = null;
                Navigate(address, title);
            }
        }

        /// <summary>Keys pressed in the control go to the keyboard handler first, as raw key downs.</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            var keyboardHandler = KeyboardHandler;
            if (keyboardHandler != null && !_browser.IsDisposed)
            {
                var isKeyboardShortcut = false;
                if (keyboardHandler.OnPreKeyEvent(this, _browser, KeyType.RawKeyDown, (int)e.KeyCode, 0, default(CefEventFlags), false, ref isKeyboardShortcut))
                {
                    e.Handled = true;
                    return;
                }
            }

            base.OnKeyDown(e);
        }

        protected override void Dispose(bool disposing)
        {
            _browser.IsDisposed = true;
            base.Dispose(disposing);
        }
    }

    public class CefSettings
    {
        public LogSeverity LogSeverity { get; set; }

        public string LogFile { get; set; }

        public string CachePath { get; set; }

        public IDictionary<string, string> CefCommandLineArgs { get; } = new Dictionary<string, string>();
    }
}
