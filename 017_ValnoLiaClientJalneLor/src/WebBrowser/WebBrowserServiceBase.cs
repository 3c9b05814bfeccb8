/*
 * Gives browser services typed access to their owner: Screen casts OwnerControl to
 * WebBrowserScreen, giving null for any other type, and Document reads that screen's document.
 */
using ValnoLia.Documents.UI.Core;


namespace ValnoLia.Client.JalneLor.WebBrowser
{
    class WebBrowserServiceBase : ServiceBase
    {
        public WebBrowserSiteDocument Document
        {
            get { return this.Screen.Document; }
        }

        public WebBrowserScreen Screen
        {
            get { return this.OwnerControl as WebBrowserScreen; }
        }
    }
}
