namespace MelreVex.Wireless.UIP.Reports {
    /// <summary>
    /// Opens an online help page (the menu item's Tag is its address) in an OnlineReportForm.
    /// </summary>
    public class OnLineHelpMenuCreator {
        public static void Fire(string url) {
            if (string.IsNullOrEmpty(url)) {
                return;
            }
            OnlineReportForm form = new OnlineReportForm(url, "Help");
            form.Show();
        }
    }
}
