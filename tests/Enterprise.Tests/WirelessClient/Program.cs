using WirelessClient;
using WW.Common.Data;

namespace Enterprise.Tests.WirelessClientJobs
{
    // What the program holds before its first sign-in, beside the main window that Screens stands
    // in for: Main creates the client's dataset and the main window's Load the external services'
    // reader over it (048 MainFrameForm), both empty until a server fills them at sign-in.
    internal static class Program
    {
        internal static WirelessDataSet Started()
        {
            Server.LoggedOn.Off();
            Start.ActionMapTests.LoadActions();
            if (ApplicationClient.dataset == null)
            {
                ApplicationClient.dataset = new WirelessDataSet();
            }
            if (ApplicationClient.Instance.workingWithExternalServices == null)
            {
                ApplicationClient.Instance.workingWithExternalServices = new WorkingWithExternalServices(ApplicationClient.dataset);
            }
            ApplicationClient.dataset.ww_ExternalServices.Clear();
            ApplicationClient.dataset.ww_ExternalServiceProperties.Clear();
            return ApplicationClient.dataset;
        }
    }
}
