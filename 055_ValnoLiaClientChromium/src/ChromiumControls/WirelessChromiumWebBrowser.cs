using ValnoLia.Client.Chromium.Handler;
using CefSharp;
using CefSharp.Handler;
using CefSharp.ModelBinding;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using CefSharp.WinForms;
using IWebBrowser = CefSharp.IWebBrowser;

namespace ValnoLia.Client.Chromium.ChromiumControls
{
    public class WirelessChromiumWebBrowser : ChromiumWebBrowser
    {
        public bool DisableContextMenu { get; set; }
        public string RunTemplate
        {
            get
            {
                return (((CustomDownloadHandler)DownloadHandler).RunTemplate);
            }
            set
            {
                ((CustomDownloadHandler)DownloadHandler).RunTemplate = value;
            }
        }

        public WirelessChromiumWebBrowser() : this(null)
        {

        }

        public WirelessChromiumWebBrowser(string initialUrl) : base(initialUrl)
        {
            DownloadHandler = new CustomDownloadHandler();
            LifeSpanHandler = new LifeSpanHandler();
            MenuHandler = new ContextMenuHandler();
            RequestHandler = new RequestHandler();
        }
    }
}
