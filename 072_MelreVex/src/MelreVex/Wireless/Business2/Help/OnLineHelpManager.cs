/*
 * Static lookups of the online help address and title in the application client's external-service
 * settings; both use the OnLineHelp service name and differ only in the property key.
 */
namespace MelreVex.Wireless.Business2.Help {
    public class OnLineHelpManager {     
        private OnLineHelpManager() {}
        private static string ServiceNameTag = "OnLineHelp";
        private static string UrlTag = "Url";
        private static string TitleTag = "Title";

        public static string GetOnLineHelpUrl() {
            return WirelessClient.ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(ServiceNameTag, UrlTag);
        }

        public static string GetOnLineHelpTitle() {
            return WirelessClient.ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(ServiceNameTag, TitleTag);
        }
    }
}
