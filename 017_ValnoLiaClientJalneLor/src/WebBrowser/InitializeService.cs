/*
 * Loads the external site into the browser screen. Invoke first stretches the screen to the height
 * of the MDI client area, then navigates to a URL that GetURI builds from settings. The query
 * carries the user name and password as Base64 of their ASCII bytes, the parent language tag of
 * the screen's current language, the document's trimmed MEID and the default store's export name.
 */
using System;
using System.Text;
using System.Windows.Forms;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Localization;
using MelreVex.Wireless.Business;
using ValnoLia.Documents.UI.Dictionaries;


namespace ValnoLia.Client.JalneLor.WebBrowser
{
    class InitializeService : WebBrowserServiceBase
    {
        public override void Invoke(params object[] argsobject)
        {
            // Resizing comes before navigation so the page is laid out in the full-height screen.
            this.RepositionBrowser();

            Screen.WebBrowser.Navigate(this.GetURI());
        }

        private string GetURI()
        {
            var websiteUri = WirelessClient.ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue("SELTAVORalbeLia", "WEBSITEURL");

            var userName = WirelessClient.ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue("SELTAVORalbeLia", "UserName");
            var password = WirelessClient.ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue("SELTAVORalbeLia", "Password");

            var cultureInfo = Screen.GetLocalizationHelper().CurrentLanguage.CultureInfo;
            // A null storeInfo, from a failed lookup or another type, makes the URL build throw at
            // ExportMainName.
            var storeInfo = DictionarySource.LookupDictionaryObject("Locations", WirelessClient.ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE, false) as MelreVex.Wireless.Business.LocationItem;
            // The values go into the query string without further escaping; for example a MEID of
            // " 123 " is sent as "123".
            var url = websiteUri + string.Format("?username={0}&password={1}&language={2}&meid={3}&storeCode={4}",
                Convert.ToBase64String(Encoding.ASCII.GetBytes(userName)),
                Convert.ToBase64String(Encoding.ASCII.GetBytes(password)),
                cultureInfo.Parent.IetfLanguageTag,
                this.Document.MEID.Trim(),
                storeInfo.ExportMainName);

            return url;
        }

        private void RepositionBrowser()
        {
            // The webbrowser cover whole document, and document is smaller than mdi, therefore webbrowser looks small,
            // and we need to increase its size every initializing
            Screen.Top = 0;
            // Screen.MdiParent must be set; if several MdiClient controls were present, the last
            // one's height would win.
            foreach (Control control in Screen.MdiParent.Controls)
            {
                if (control is MdiClient)
                    Screen.Height = control.ClientRectangle.Height;
            }
        }
    }
}
