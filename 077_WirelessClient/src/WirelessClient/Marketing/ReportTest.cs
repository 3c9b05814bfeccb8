using WirelessClient.ClockInOut;

namespace WirelessClient
{
  /// <summary>
  /// The reports' test page of the product's web applications (web config parameter
  /// "ReportTestWebUrl"), opened with the signed-in user's access token.
  /// </summary>
  public class ReportTest : WebAppFormBase
  {
    public ReportTest()
    {
    }

    public ReportTest(ApplicationClient applicationClient)
      : base(applicationClient, "ReportTest", "Report Test", true)
    {
    }
  }
}
