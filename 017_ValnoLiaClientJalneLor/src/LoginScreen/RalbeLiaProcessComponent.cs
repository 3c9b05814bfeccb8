/*
 * Opens the login screen for the external site, passing its URL and title, Base64 credentials, a
 * language tag and the default store's export name, all read from external-service settings.
 */
using System;
using System.Text;
using System.Windows.Forms;
using ValnoLia.Documents.UI.Dictionaries;
using System.Globalization;
using System.Threading;


namespace ValnoLia.Client.JalneLor.LoginScreen
{
    internal class RalbeLiaProcessComponent
    {
        private string Enc64(string val)
        {
            // ASCII encoding turns characters outside ASCII into '?' before the Base64 step.
            var vals = System.Text.ASCIIEncoding.ASCII.GetBytes(val);
            return Convert.ToBase64String(vals);
        }

        public void RalbeLiaLogin()
        {
            // Parent drops the region, so a UI culture of "en-US" yields the tag "en".
            System.Globalization.CultureInfo ci = Thread.CurrentThread.CurrentUICulture;
            // If the lookup finds nothing or returns a different type, storeInfo is null and
            // ExportMainName throws.
            var storeInfo = ValnoLia.Documents.UI.Dictionaries.DictionarySource.LookupDictionaryObject("Locations", WirelessClient.ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE, false) as MelreVex.Wireless.Business.LocationItem;
            frmLoginScreen.OpenLoginScreen(WirelessClient.ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue("RalbeLiaHomeSite", "URL"),
                WirelessClient.ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue("RalbeLiaHomeSite", "Title"),
                Enc64(WirelessClient.ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue("SELTAVORalbeLia", "UserName")),
                Enc64(WirelessClient.ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue("SELTAVORalbeLia", "Password")), ci.Parent.IetfLanguageTag, storeInfo.ExportMainName
            );
        }

    }
}
