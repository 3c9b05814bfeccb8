using WirelessClient.ClockInOut;

namespace WirelessClient.Manage.Sales
{
    /// <summary>
    /// The end-of-day store closing of the StoreClosing web service (Store Closing action), opened
    /// with the signed-in user's access token; the page is the web config parameter
    /// StoreClosingWebUrl.
    /// </summary>
    public class EodWebForm : WebAppFormBase
    {
        public EodWebForm()
        {
        }

        public EodWebForm(ApplicationClient applicationClient)
            : base(applicationClient, "StoreClosing", "Store Closing", true)
        {
            Instance = this;
            this.FormClosed += (sender, e) => { if (Instance == this) Instance = null; };
        }

        /// <summary>The open store closing window; null when none is open.</summary>
        public static EodWebForm Instance { get; set; }
    }
}
