using CefSharp;
using CefSharp.Handler;

namespace ValnoLia.Client.Chromium.Handler
{
    /// <summary>Shows no context menu in the browser: every item is removed before it opens.</summary>
    public class ClearMenuHandler : ContextMenuHandler
    {
        protected override void OnBeforeContextMenu(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model)
        {
            model.Clear();
        }
    }
}
