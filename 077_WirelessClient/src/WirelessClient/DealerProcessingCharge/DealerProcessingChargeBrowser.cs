using WirelessClient.ClockInOut;

namespace WirelessClient.DealerProcessingCharge
{
  /// <summary>
  /// The dealer processing charges of the Elevate carrier program, a page of the product's web
  /// applications (web config parameter "DealerProcessingChargeWebUrl") opened with the signed-in
  /// user's access token, as the time clock pages are.
  /// </summary>
  public class DealerProcessingChargeBrowser : WebAppFormBase
  {
    public DealerProcessingChargeBrowser()
    {
    }

    public DealerProcessingChargeBrowser(ApplicationClient applicationClient)
      : base(applicationClient, "DealerProcessingCharge", "Dealer Processing Charge", true)
    {
      Instance = this;
      this.FormClosed += (sender, e) => { if (Instance == this) Instance = null; };
    }

    /// <summary>The open window; null when none is open.</summary>
    public static DealerProcessingChargeBrowser Instance { get; set; }
  }
}
