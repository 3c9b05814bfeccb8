using System.Windows.Media.Imaging;

namespace ValnoLia.Contract.Extensions.Wireless.UIP.About
{
    /// <summary>
    /// Values shown on the about screen; setters let either side change them.
    /// </summary>
    public interface IAboutScreenViewModel
    {
        string VersionNumber { get; set; }
        string ReleaseVersion { get; set; }
        string ClientIdentity { get; set; }
        string AccessCode { get; set; }
        string ScreenTitle { get; set; }
        string Copyright { get; set; }
        string ClientSupportPhone { get; set; }
        string ClientSupportEMail { get; set; }
        string ClientSupportWebSite { get; set; }
        /// <summary>
        /// WPF images, so the about screen must be WPF rather than Windows Forms.
        /// </summary>
        BitmapSource LeftImage { get; set; }
        BitmapSource DeveloperLogo { get; set; }
    }
}
