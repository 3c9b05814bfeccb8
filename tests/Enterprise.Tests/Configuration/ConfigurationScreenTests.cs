using System.IO;
using System.Linq;
using System.Windows.Forms;
using Enterprise.Tests.Start;
using MelreVex.Wireless.Client;
using Xunit;

namespace Enterprise.Tests.Configuration
{
    // J105: the "showConfiguration" action, as the login screen fires it, opens the configuration
    // screen through the action map.
    public class ConfigurationScreenTests
    {
        [Fact]
        public void ShowConfigurationOpensTheConfigurationScreen()
        {
            // The screen takes its icon from the main window, its owner.
            WirelessClient.ApplicationClient.ApplicationMainForm = new Form { Icon = System.Drawing.SystemIcons.Application };
            ActionMapTests.LoadActions();
            var launcher = Path.Combine(ActionMapTests.Root, "048_ValnoLiaClientLauncher");
            // Main reads the screen's tree from the program's .config file.
            MelreVex.Configuration.Core.UIP.ConfigurationExplorerConfig.Configure(Path.Combine(launcher, "App.config"));
            string opened = null;
            var timer = new Timer { Interval = 10 };
            timer.Tick += (sender, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog != null)
                {
                    timer.Stop();
                    opened = dialog.GetType().FullName;
                    dialog.Close();
                }
            };
            timer.Start();

            ActionManager.Instance.FireAction("showConfiguration");

            Assert.Equal("MelreVex.Configuration.UIP.Common.ConfigurationScreenForm", opened);
        }
    }
}
