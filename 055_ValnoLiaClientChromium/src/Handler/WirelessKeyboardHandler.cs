using CefSharp;
using CefSharp.Handler;
using System.Windows.Forms;

namespace ValnoLia.Client.Chromium.Handler
{
    public class WirelessKeyboardHandler : KeyboardHandler
    {
        protected override bool OnPreKeyEvent(IWebBrowser chromiumWebBrowser, IBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode, CefEventFlags modifiers, bool isSystemKey, ref bool isKeyboardShortcut)
        {
            if (type == KeyType.RawKeyDown && windowsKeyCode == (int)Keys.F12)
            {
                browser.GetHost().ShowDevTools();
                return true;
            }
            return false;
        }
    }
}
