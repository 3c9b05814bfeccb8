namespace WhiteLabels.AboutScreen
{
    /// <summary>
    /// What the About screen shows of the product and its support, which a white-label build
    /// replaces. The default brand gives no support contacts and blank pictures.
    /// </summary>
    public static class Resource
    {
        public static string ScreenTitle
        {
            get { return Messages.AboutWirelessStandardItem; }
        }

        public static string Copyright
        {
            get { return "Copyright \u00a9 " + Messages.WIRELESS_STANDARD; }
        }

        public static string ClientSupportPhone
        {
            get { return string.Empty; }
        }

        public static string ClientSupportEMail
        {
            get { return string.Empty; }
        }

        public static string ClientSupportWebSite
        {
            get { return string.Empty; }
        }

        /// <summary>The picture at the screen's left (blank).</summary>
        public static System.Drawing.Bitmap LeftImage
        {
            get { return new System.Drawing.Bitmap(1, 1); }
        }

        /// <summary>The developer's logo (blank).</summary>
        public static System.Drawing.Bitmap DeveloperLogo
        {
            get { return new System.Drawing.Bitmap(1, 1); }
        }
    }
}
