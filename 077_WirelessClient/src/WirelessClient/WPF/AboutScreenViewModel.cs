using ValnoLia.Contract.Extensions.Wireless.UIP.About;
using Microsoft.Practices.Prism.Commands;
using System;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using System.Windows.Input;
using System.Runtime.InteropServices;

namespace WirelessClient.WPF
{
    public class AboutScreenViewModel : IAboutScreenViewModel
    {
        public AboutScreenViewModel()
        {
            VersionNumber = ApplicationClient.GetProductVersion();
            ReleaseVersion = ApplicationClient.GetProductRelease();
            ClientIdentity = MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.WirelessConsumnerProfile.ClientIdentity;
            AccessCode = MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.OLRIdentity;

            ScreenTitle = WhiteLabels.AboutScreen.Resource.ScreenTitle;
            Copyright = WhiteLabels.AboutScreen.Resource.Copyright;
            ClientSupportPhone = WhiteLabels.AboutScreen.Resource.ClientSupportPhone;
            ClientSupportEMail = WhiteLabels.AboutScreen.Resource.ClientSupportEMail;
            ClientSupportWebSite = WhiteLabels.AboutScreen.Resource.ClientSupportWebSite;
            System.Drawing.Bitmap LeftImage = WhiteLabels.AboutScreen.Resource.LeftImage;
            // GetHbitmap creates a new GDI bitmap owned by the caller; it is freed with
            // DeleteObject once the WPF copy exists, or each construction would hold on to a GDI
            // handle.
            IntPtr leftImageHandle = LeftImage.GetHbitmap ();
            // Sizes the WPF image to the source bitmap's pixel width and height, without a palette
            // or source rectangle.
            this.LeftImage = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap (
                leftImageHandle, IntPtr.Zero, Int32Rect.Empty,
                  System.Windows.Media.Imaging.BitmapSizeOptions.FromWidthAndHeight (LeftImage.Width, LeftImage.Height));
            DeleteObject (leftImageHandle);
            System.Drawing.Bitmap DeveloperLogo = WhiteLabels.AboutScreen.Resource.DeveloperLogo;
            IntPtr developerLogoHandle = DeveloperLogo.GetHbitmap();
            this.DeveloperLogo = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap (
                developerLogoHandle, IntPtr.Zero, Int32Rect.Empty,
                  System.Windows.Media.Imaging.BitmapSizeOptions.FromWidthAndHeight (DeveloperLogo.Width, DeveloperLogo.Height));
            DeleteObject (developerLogoHandle);

            CloseScreen = new DelegateCommand<object>(OnCloseScreen);
        }

        /// <summary>
        /// Expects the command parameter to be the WPF UserControl; any other parameter does
        /// nothing.
        /// </summary>
        void OnCloseScreen(object obj)
        {
            UserControl userControl = obj as UserControl;
            if (userControl != null)
            {
                // Walks from the control to the window handle of its WPF presentation source, then
                // to the ElementHost owning that handle, then to the top-level form, and closes
                // that form.
                System.Windows.Forms.Form topContainer = (System.Windows.Forms.Form)((ElementHost)System.Windows.Forms.Control.FromChildHandle (((System.Windows.Interop.HwndSource)PresentationSource.FromDependencyObject (userControl)).Handle)).TopLevelControl;
                if (topContainer != null)
                {
                    topContainer.Close ();
                }
            }
        }

        public string VersionNumber { get; set; }
        public string ReleaseVersion { get; set; }
        public string ClientIdentity { get; set; }
        public string AccessCode { get; set; }
        public string ScreenTitle { get; set; }
        public string Copyright { get; set; }
        public string ClientSupportPhone { get; set; }
        public string ClientSupportEMail { get; set; }
        public string ClientSupportWebSite { get; set; }
        public System.Windows.Media.Imaging.BitmapSource LeftImage { get; set; }
        public System.Windows.Media.Imaging.BitmapSource DeveloperLogo { get; set; }
        public ICommand CloseScreen { get; private set; }

        /// <summary>
        /// Win32 GDI call that frees the HBITMAP handles created in the constructor.
        /// </summary>
        [DllImport ("gdi32.dll")]
        private static extern bool DeleteObject (IntPtr hObject);
    }

}
