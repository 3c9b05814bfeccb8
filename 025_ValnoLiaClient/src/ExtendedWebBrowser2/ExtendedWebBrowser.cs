using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ExtendedWebBrowser2
{
    /// <summary>
    /// A WebBrowser that also reports the browser events the WinForms control does not: a page
    /// opening a new window (StartNewWindow, which can host it in another browser through
    /// AutomationObject), a script closing the window (Quit), a script sizing or titling the
    /// window (StartWindowSetWidth / StartWindowSetHeight / StartWindowSetTitle), the end of a
    /// navigation (StartNavigateComlete) and a change of the back/forward commands
    /// (StartCommandStateChange).
    /// </summary>
    public class ExtendedWebBrowser : WebBrowser
    {
        private IWebBrowser2 _axIWebBrowser2;
        private AxHost.ConnectionPointCookie _cookie;
        private WebBrowserExtendedEvents _events;

        public event EventHandler<BrowserExtendedNavigatingEventArgs> StartNewWindow;
        public event EventHandler Quit;
        public event EventHandler<BrowserExtendedEventArgs> StartWindowSetWidth;
        public event EventHandler<BrowserExtendedEventArgs> StartWindowSetHeight;
        public event EventHandler<BrowserExtendedEventArgs> StartWindowSetTitle;
        public event EventHandler<BrowserExtendedNavigatingEventArgs> StartNavigateComlete;
        public event EventHandler<BrowserExtendedNavigatingEventArgs> StartCommandStateChange;
        public event EventHandler DownloadComplete;

        /// <summary>The native browser object.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IWebBrowser2 axIWebBrowser2
        {
            get { return _axIWebBrowser2; }
        }

        /// <summary>The native browser's automation object, to give to a new window.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object Application
        {
            get { return _axIWebBrowser2 == null ? null : _axIWebBrowser2.Application; }
        }

        protected override void AttachInterfaces(object nativeActiveXObject)
        {
            _axIWebBrowser2 = (IWebBrowser2)nativeActiveXObject;
            base.AttachInterfaces(nativeActiveXObject);
        }

        protected override void DetachInterfaces()
        {
            _axIWebBrowser2 = null;
            base.DetachInterfaces();
        }

        protected override void CreateSink()
        {
            base.CreateSink();
            _events = new WebBrowserExtendedEvents(this);
            _cookie = new AxHost.ConnectionPointCookie(this.ActiveXInstance, _events, typeof(DWebBrowserEvents2));
        }

        protected override void DetachSink()
        {
            if (_cookie != null)
            {
                _cookie.Disconnect();
                _cookie = null;
            }
            base.DetachSink();
        }

        protected virtual void OnStartNewWindow(BrowserExtendedNavigatingEventArgs e)
        {
            if (StartNewWindow != null) StartNewWindow(this, e);
        }

        protected virtual void OnQuit()
        {
            if (Quit != null) Quit(this, EventArgs.Empty);
        }

        protected virtual void OnDownloadComplete()
        {
            if (DownloadComplete != null) DownloadComplete(this, EventArgs.Empty);
        }

        protected virtual void OnStartWindowSetWidth(BrowserExtendedEventArgs e)
        {
            if (StartWindowSetWidth != null) StartWindowSetWidth(this, e);
        }

        protected virtual void OnStartWindowSetHeight(BrowserExtendedEventArgs e)
        {
            if (StartWindowSetHeight != null) StartWindowSetHeight(this, e);
        }

        protected virtual void OnStartWindowSetTitle(BrowserExtendedEventArgs e)
        {
            if (StartWindowSetTitle != null) StartWindowSetTitle(this, e);
        }

        protected virtual void OnStartNavigateComlete(BrowserExtendedNavigatingEventArgs e)
        {
            if (StartNavigateComlete != null) StartNavigateComlete(this, e);
        }

        protected virtual void OnStartCommandStateChange(BrowserExtendedNavigatingEventArgs e)
        {
            if (StartCommandStateChange != null) StartCommandStateChange(this, e);
        }

        /// <summary>
        /// Receives the native browser's DWebBrowserEvents2 and raises the matching events.
        /// </summary>
        [ClassInterface(ClassInterfaceType.None)]
        private class WebBrowserExtendedEvents : StandardOleMarshalObject, DWebBrowserEvents2
        {
            private readonly ExtendedWebBrowser _browser;

            public WebBrowserExtendedEvents(ExtendedWebBrowser browser)
            {
                _browser = browser;
            }

            public void NewWindow3(ref object ppDisp, ref bool Cancel, uint dwFlags, string bstrUrlContext, string bstrUrl)
            {
                Uri url;
                Uri.TryCreate(bstrUrl, UriKind.RelativeOrAbsolute, out url);
                BrowserExtendedNavigatingEventArgs args = new BrowserExtendedNavigatingEventArgs(ppDisp, url, null);
                _browser.OnStartNewWindow(args);
                Cancel = args.Cancel;
                ppDisp = args.AutomationObject;
            }

            public void WindowClosing(bool IsChildWindow, ref bool Cancel)
            {
                // The host closes its own window on Quit, so the browser's own close is cancelled.
                _browser.OnQuit();
                Cancel = true;
            }

            public void WindowSetWidth(int Width)
            {
                _browser.OnStartWindowSetWidth(new BrowserExtendedEventArgs(Width));
            }

            public void WindowSetHeight(int Height)
            {
                _browser.OnStartWindowSetHeight(new BrowserExtendedEventArgs(Height));
            }

            public void TitleChange(string Text)
            {
                _browser.OnStartWindowSetTitle(new BrowserExtendedEventArgs(Text));
            }

            public void NavigateComplete2(object pDisp, ref object URL)
            {
                Uri url;
                Uri.TryCreate(Convert.ToString(URL), UriKind.RelativeOrAbsolute, out url);
                _browser.OnStartNavigateComlete(new BrowserExtendedNavigatingEventArgs(pDisp, url, null));
            }

            public void CommandStateChange(int Command, bool Enable)
            {
                _browser.OnStartCommandStateChange(new BrowserExtendedNavigatingEventArgs(null, null, null));
            }

            public void DownloadComplete()
            {
                _browser.OnDownloadComplete();
            }
        }
    }

    /// <summary>A size or a title the page asked for.</summary>
    public class BrowserExtendedEventArgs : EventArgs
    {
        public BrowserExtendedEventArgs(int value)
        {
            Value = value;
        }

        public BrowserExtendedEventArgs(string value)
        {
            SValue = value;
        }

        /// <summary>The width or height asked for.</summary>
        public int Value { get; private set; }

        /// <summary>The title asked for.</summary>
        public string SValue { get; private set; }
    }

    /// <summary>
    /// A navigation of the browser; for a new window, set AutomationObject to the browser that
    /// hosts it, or Cancel to block it.
    /// </summary>
    public class BrowserExtendedNavigatingEventArgs : CancelEventArgs
    {
        public BrowserExtendedNavigatingEventArgs(object automation, Uri url, string frame)
        {
            AutomationObject = automation;
            Url = url;
            Frame = frame;
        }

        public Uri Url { get; private set; }

        public string Frame { get; private set; }

        public object AutomationObject { get; set; }
    }

    /// <summary>The members of the native browser (IWebBrowser2) used here, by dispatch id.</summary>
    [ComImport, Guid("D30C1661-CDAF-11D0-8A3E-00C04FC9E26E"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IWebBrowser2
    {
        [DispId(200)]
        object Application { [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(552)]
        bool RegisterAsBrowser { get; set; }
    }

    /// <summary>The native browser's events (DWebBrowserEvents2) used here, by dispatch id.</summary>
    [ComImport, Guid("34A715A0-6587-11D0-924A-0020AFC7AC4D"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface DWebBrowserEvents2
    {
        [DispId(273)]
        void NewWindow3([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object ppDisp, [In, Out] ref bool Cancel, [In] uint dwFlags, [In, MarshalAs(UnmanagedType.BStr)] string bstrUrlContext, [In, MarshalAs(UnmanagedType.BStr)] string bstrUrl);

        [DispId(263)]
        void WindowClosing([In] bool IsChildWindow, [In, Out] ref bool Cancel);

        [DispId(266)]
        void WindowSetWidth([In] int Width);

        [DispId(267)]
        void WindowSetHeight([In] int Height);

        [DispId(113)]
        void TitleChange([In, MarshalAs(UnmanagedType.BStr)] string Text);

        [DispId(252)]
        void NavigateComplete2([In, MarshalAs(UnmanagedType.IDispatch)] object pDisp, [In] ref object URL);

        [DispId(105)]
        void CommandStateChange([In] int Command, [In] bool Enable);

        [DispId(104)]
        void DownloadComplete();
    }
}
