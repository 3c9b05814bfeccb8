// Stand-in for CefSharp (not the original library): the browser, its main frame and the script
// results. No script engine runs here: scripts sent to a frame are not run, and an evaluation
// completes unsuccessfully.
using System;
using System.Threading.Tasks;

namespace CefSharp
{
    public interface IWebBrowser
    {
    }

    public interface IBrowser
    {
        bool IsDisposed { get; }

        IFrame MainFrame { get; }

        IBrowserHost GetHost();
    }

    public interface IBrowserHost
    {
        void ShowDevTools();
    }

    public interface IFrame
    {
        bool IsMain { get; }

        bool IsValid { get; }

        string Url { get; }

        Task<JavascriptResponse> EvaluateScriptAsync(string script);

        void ExecuteJavaScriptAsync(string code);
    }

    public class JavascriptResponse
    {
        public bool Success { get; internal set; }

        public object Result { get; internal set; }
    }

    public class FrameLoadEndEventArgs : EventArgs
    {
        internal FrameLoadEndEventArgs(IBrowser browser, IFrame frame)
        {
            Browser = browser;
            Frame = frame;
        }

        public IBrowser Browser { get; }

        public IFrame Frame { get; }
    }

    public class TitleChangedEventArgs : EventArgs
    {
        internal TitleChangedEventArgs(IBrowser browser, string title)
        {
            Browser = browser;
            Title = title;
        }

        public IBrowser Browser { get; }

        public string Title { get; }
    }

    internal class Browser : IBrowser, IBrowserHost
    {
        public Browser()
        {
            MainFrame = new Frame(this);
        }

        public bool IsDisposed { get; set; }

        IFrame IBrowser.MainFrame => MainFrame;

        public Frame MainFrame { get; }

        public IBrowserHost GetHost()
        {
            return this;
        }

        /// <summary>There are no developer tools without the engine.</summary>
        public void ShowDevTools()
        {
        }
    }

    internal class Frame : IFrame
    {
        private readonly Browser _browser;

        public Frame(Browser browser)
        {
            _browser = browser;
        }

        public bool IsMain => true;

        public bool IsValid => !_browser.IsDisposed;

        public string Url { get; set; }

        public Task<JavascriptResponse> EvaluateScriptAsync(string script)
        {
            return Task.FromResult(new JavascriptResponse { Success = false });
        }

        public void ExecuteJavaScriptAsync(string code)
        {
        }
    }
}
