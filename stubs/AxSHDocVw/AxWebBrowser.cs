// Stand-in for AxSHDocVw (not the original library): the browser control. It is a plain WinForms
// control (no ActiveX underneath) holding one SHDocVw browser object, whose navigation steps it
// raises as its events. The page is not drawn.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SHDocVw;

namespace AxSHDocVw
{
    public delegate void DWebBrowserEvents2_BeforeNavigate2EventHandler(object sender, DWebBrowserEvents2_BeforeNavigate2Event e);

    public delegate void DWebBrowserEvents2_NavigateComplete2EventHandler(object sender, DWebBrowserEvents2_NavigateComplete2Event e);

    public delegate void DWebBrowserEvents2_DocumentCompleteEventHandler(object sender, DWebBrowserEvents2_DocumentCompleteEvent e);

    public delegate void DWebBrowserEvents2_NavigateErrorEventHandler(object sender, DWebBrowserEvents2_NavigateErrorEvent e);

    public delegate void DWebBrowserEvents2_NewWindow2EventHandler(object sender, DWebBrowserEvents2_NewWindow2Event e);

    public delegate void DWebBrowserEvents2_ProgressChangeEventHandler(object sender, DWebBrowserEvents2_ProgressChangeEvent e);

    public delegate void DWebBrowserEvents2_CommandStateChangeEventHandler(object sender, DWebBrowserEvents2_CommandStateChangeEvent e);

    public class DWebBrowserEvents2_BeforeNavigate2Event
    {
        public object pDisp;
        public object uRL;
        public object postData;

        public DWebBrowserEvents2_BeforeNavigate2Event(object pDisp, object uRL, object postData)
        {
            this.pDisp = pDisp;
            this.uRL = uRL;
            this.postData = postData;
        }
    }

    public class DWebBrowserEvents2_NavigateComplete2Event
    {
        public object pDisp;
        public object uRL;

        public DWebBrowserEvents2_NavigateComplete2Event(object pDisp, object uRL)
        {
            this.pDisp = pDisp;
            this.uRL = uRL;
        }
    }

    public class DWebBrowserEvents2_DocumentCompleteEvent
    {
        public object uRL;

        public DWebBrowserEvents2_DocumentCompleteEvent(object uRL)
        {
            this.uRL = uRL;
        }
    }

    public class DWebBrowserEvents2_NavigateErrorEvent
    {
        public object statusCode;

        public DWebBrowserEvents2_NavigateErrorEvent(object statusCode)
        {
            this.statusCode = statusCode;
        }
    }

    /// <summary>ppDisp: the browser object (an AxWebBrowser's Application) the new window is to load in.</summary>
    public class DWebBrowserEvents2_NewWindow2Event
    {
        public object ppDisp;

        public DWebBrowserEvents2_NewWindow2Event(object ppDisp)
        {
            this.ppDisp = ppDisp;
        }
    }

    /// <summary>progress is -1 when the load has ended.</summary>
    public class DWebBrowserEvents2_ProgressChangeEvent
    {
        public int progress;
        public int progressMax;

        public DWebBrowserEvents2_ProgressChangeEvent(int progress, int progressMax)
        {
            this.progress = progress;
            this.progressMax = progressMax;
        }
    }

    /// <summary>command 1 is Forward, 2 is Back; enable tells whether there is a page to go to.</summary>
    public class DWebBrowserEvents2_CommandStateChangeEvent
    {
        public int command;
        public bool enable;

        public DWebBrowserEvents2_CommandStateChangeEvent(int command, bool enable)
        {
            this.command = command;
            this.enable = enable;
        }
    }

    public class AxWebBrowser : Control, ISupportInitialize
    {
        private readonly WebBrowserClass _browser = new WebBrowserClass();

        public AxWebBrowser()
        {
            _browser.BeforeNavigate2 = (url, flags, target, postData, headers) =>
            {
                BeforeNavigate2?.Invoke(this, new DWebBrowserEvents2_BeforeNavigate2Event(_browser, url, postData));
                return false;
            };
            _browser.NavigateComplete2 = url => NavigateComplete2?.Invoke(this, new DWebBrowserEvents2_NavigateComplete2Event(_browser, url));
            _browser.DocumentComplete = url => DocumentComplete?.Invoke(this, new DWebBrowserEvents2_DocumentCompleteEvent(url));
            _browser.NavigateError = (url, statusCode) => NavigateError?.Invoke(this, new DWebBrowserEvents2_NavigateErrorEvent(statusCode));
            _browser.ProgressChange = (progress, progressMax) => ProgressChange?.Invoke(this, new DWebBrowserEvents2_ProgressChangeEvent(progress, progressMax));
            _browser.CommandStateChange = (command, enable) => CommandStateChange?.Invoke(this, new DWebBrowserEvents2_CommandStateChangeEvent(command, enable));
            _browser.NewWindow2 = () =>
            {
                var e = new DWebBrowserEvents2_NewWindow2Event(null);
                NewWindow2?.Invoke(this, e);
                return e.ppDisp;
            };
        }

        public event DWebBrowserEvents2_BeforeNavigate2EventHandler BeforeNavigate2;

        public event DWebBrowserEvents2_NavigateComplete2EventHandler NavigateComplete2;

        public event DWebBrowserEvents2_DocumentCompleteEventHandler DocumentComplete;

        public event DWebBrowserEvents2_NavigateErrorEventHandler NavigateError;

        public event DWebBrowserEvents2_NewWindow2EventHandler NewWindow2;

        public event DWebBrowserEvents2_ProgressChangeEventHandler ProgressChange;

        public event DWebBrowserEvents2_CommandStateChangeEventHandler CommandStateChange;

        /// <summary>The designer's saved control state; kept as given.</summary>
        public AxHost.State OcxState { get; set; }

        /// <summary>The browser object behind the control.</summary>
        public object Application => _browser;

        public object Document => _browser.Document;

        public string LocationURL => _browser.LocationURL;

        public tagREADYSTATE ReadyState => _browser.ReadyState;

        public bool Busy => _browser.Busy;

        public bool RegisterAsBrowser
        {
            get => _browser.RegisterAsBrowser;
            set => _browser.RegisterAsBrowser = value;
        }

        public void Navigate(string uRL, ref object flags, ref object targetFrameName, ref object postData, ref object headers)
        {
            _browser.Navigate(uRL, flags, targetFrameName, postData, headers);
        }

        public void Navigate2(ref object uRL, ref object flags, ref object targetFrameName, ref object postData, ref object headers)
        {
            _browser.Navigate(uRL, flags, targetFrameName, postData, headers);
        }

        /// <summary>Loads the current page again.</summary>
        public void Refresh2(ref object level)
        {
            _browser.Refresh();
        }

        public void Stop()
        {
            _browser.Stop();
        }

        public void GoBack()
        {
            _browser.GoBack();
        }

        public void GoForward()
        {
            _browser.GoForward();
        }

        /// <summary>Commands on the page (saving it) have nothing to act on without the engine.</summary>
        public void ExecWB(OLECMDID cmdID, OLECMDEXECOPT cmdexecopt, ref object pvaIn, ref object pvaOut)
        {
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
