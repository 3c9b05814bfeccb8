/*
 * Brand settings as stored in brandingResources.json and returned by the branding service. Version
 * decides whether a refresh is needed, and ApplicationIcon and SplashImage name files fetched from
 * the brand's Images folder.
 */
using ValnoLia.Client.Branding.Enums;

namespace ValnoLia.Client.Branding.Models
{
    public class BrandModel
    {
        public Brand Brand { get; set; }
        public string Version { get; set; }
        public string ApplicationIcon { get; set; }
        public string ApplicationName { get; set; }
        public string HelpcenterPhoneNumber { get; set; }
        public string HelpcenterEmail { get; set; }
        public string HelpcenterLink { get; set; }
        public string WirelessStandardLink { get; set; }
        public string AboutFormLink { get; set; }
        public string UpgradeFormLink { get; set; }
        public string SplashImage { get; set; }
        public string WidgetsLink { get; set; }
    }
}
