using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Enterprise.Tests.Start;
using Infragistics.Win.UltraWinExplorerBar;
using MelreVex.Configuration.UIP.Common;
using MelreVex.Wireless.Client;
using Xunit;

namespace Enterprise.Tests.Configuration
{
    // J105: the "showConfiguration" action, as the login screen fires it, opens the configuration
    // screen through the action map; before a logon its General group holds the terminal's own
    // settings, which its OK saves to the terminal's settings file.
    public class ConfigurationScreenTests
    {
        [Fact]
        public void ShowConfigurationOpensTheConfigurationScreen()
        {
            var terminal = Path.GetTempFileName();
            File.WriteAllText(terminal, "<NewDataSet />");
            string[] captions = null;
            try
            {
                MelreVex.Configuration.Core.UIP.ConfigurationExplorerConfig.LocalFilePath = terminal;
                using (var opened = Screens.Fire("showConfiguration", dialog =>
                {
                    if (!(dialog is ConfigurationScreenForm)) return false;
                    captions = Screens.Descendants(dialog).OfType<UltraExplorerBar>().Single().Groups.Cast<UltraExplorerBarGroup>()
                        .SelectMany(g => new[] { g.Text }.Concat(g.Items.Cast<UltraExplorerBarItem>().Select(i => i.Text))).ToArray();
                    Screens.Descendants(dialog).OfType<CheckBox>().Single(c => c.Name == "chkShowInTray").Checked = true;
                    typeof(ConfigurationScreenForm).GetMethod("btnApply_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(dialog, new object[] { Screens.Field<object>(dialog, "btnOK"), EventArgs.Empty });
                    return dialog.IsDisposed || !dialog.Visible;
                }))
                {
                    Assert.Equal("MelreVex.Configuration.UIP.Common.ConfigurationScreenForm", opened.Dialogs.Single().Split(':')[0]);
                }

                Assert.DoesNotContain(captions, string.IsNullOrEmpty);
                // The changed setting is the terminal file's row, and in force at once.
                var row = XDocument.Load(terminal).Root.Elements("TransportValue").Single(r => (string)r.Element("Name") == "Additional.ShowIconInTray");
                Assert.Equal("true", (string)row.Element("Value"));
                Assert.True((bool)Config.GetConfigurationParameter("Additional.ShowIconInTray"));
            }
            finally
            {
                MelreVex.Configuration.Core.UIP.ConfigurationExplorerConfig.LocalFilePath = null;
                File.Delete(terminal);
            }
        }

        // A saved setting is read back with the type it was saved with, as the terminal file and
        // the server keep it (the type name written beside the value).
        [Fact]
        public void ASavedSmallNumberIsReadBack()
        {
            var saved = cfg.core.PersistentBroker.PrepareToSave(new[]
            {
                new cfg.core.TransportContext { ContextValues = new[] { new cfg.core.TransportValue("Additional.Any", (sbyte)5) } }
            });

            var loaded = cfg.core.PersistentBroker.PrepareToLoad(saved);

            Assert.Equal((sbyte)5, loaded.Single().ContextValues.Single().Value);
        }
    }
}
