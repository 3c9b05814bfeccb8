using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml.Linq;
using Infragistics.Win.UltraWinToolbars;
using MelreVex.Wireless.Client;
using ValnoLia.Client.Branding;
using ValnoLia.Client.Launcher;
using WirelessClient;
using Xunit;

namespace Enterprise.Tests.Start
{
    // J1: the program starts as it ships (under Mono, on the test's X display): splash, brand,
    // Remoting configuration, main window; the window stays up after its login timer has fired.
    public class MainWindowTests
    {
        private const string Title = "ValnoLia Client - Store Management System";

        private static MainFrameForm window;

        // The main window, started once as Main starts it (the brand, the configuration screens'
        // tree from the program's .config, the data set, the launcher's services) but without its
        // login (Shown): its Load loads the action map, the menus and the toolbar, through which
        // the other tests open their screens.
        internal static MainFrameForm Window()
        {
            if (window == null)
            {
                ActionMapTests.Bootstrap();
                BrandingManager.Instance.Init();
                MelreVex.Configuration.Core.UIP.ConfigurationExplorerConfig.Configure(
                    Path.Combine(ActionMapTests.Root, "048_ValnoLiaClientLauncher", "App.config"));
                ApplicationClient.dataset = new WW.Common.Data.WirelessDataSet();
                window = new MainFrameForm();
                // As Main does: an exception on the UI thread (Mono's own controls throw some) goes
                // to the launcher's handler and doesn't end the program.
                System.Windows.Forms.Application.ThreadException += (ThreadExceptionEventHandler)Delegate.CreateDelegate(typeof(ThreadExceptionEventHandler),
                    typeof(MainFrameForm).GetMethod("Application_ThreadException", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static));
                typeof(System.Windows.Forms.Form).GetEvent("Shown").RemoveEventHandler(window,
                    Delegate.CreateDelegate(typeof(EventHandler), window, "MainFrameForm_Shown"));
                // Never closed: closing asks the user to confirm the exit.
                window.Show();
            }
            return window;
        }

        // The terminal's settings file in the home folder names the server and the company: the
        // login that the window's timer fires asks that server for that company's information.
        [Fact]
        public void TheProgramStartsAndKeepsItsMainWindowOpen()
        {
            var bin = Path.Combine(ActionMapTests.Root, "048_ValnoLiaClientLauncher", "bin", "Debug");
            var home = Path.Combine(Path.GetTempPath(), "home-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(home, "ValnoLia"));
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            var url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
            free.Stop();
            // The file's form as README gives it (021's FileStorageBroker writes it so).
            Func<string, string, XElement> row = (name, value) => new XElement("TransportValue", new XElement("Name", name),
                new XElement("TypeOf", "xsd:string"), new XElement("Value", value), new XElement("ContextIdentity", 0), new XElement("Order", 0));
            new XElement("NewDataSet", row("Connection.ServiceUrl", url), row("Connection.CompanyIdentity", "NORTHWIND"))
                .Save(Path.Combine(home, "ValnoLia", "terminal.xml.config"));
            var server = new HttpListener();
            server.Prefixes.Add(url);
            server.Start();
            var asked = server.GetContextAsync();
            var start = new ProcessStartInfo("mono", "ValnoLia.Client.Launcher.exe")
            {
                WorkingDirectory = bin,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            start.EnvironmentVariables["HOME"] = home;
            using (var program = Process.Start(start))
            {
                try
                {
                    var shown = false;
                    for (var i = 0; i < 120 && !shown && !program.HasExited; i++)
                    {
                        Thread.Sleep(1000);
                        shown = WindowTitles().Contains("\"" + Title + "\"");
                    }
                    Assert.True(shown, program.HasExited ? program.StandardError.ReadToEnd() : "no main window");

                    Thread.Sleep(5000);
                    Assert.False(program.HasExited, program.HasExited ? program.StandardError.ReadToEnd() : null);
                    Assert.True(asked.Wait(60000), "the login asked no server at " + url);
                    Assert.Equal("/CompanyInfo?CompanyIdentity=NORTHWIND", asked.Result.Request.RawUrl);
                }
                finally
                {
                    if (!program.HasExited)
                    {
                        program.Kill();
                    }
                    server.Close();
                    Directory.Delete(home, true);
                }
            }
        }

        [Fact]
        public void TheMainWindowsLoadBuildsItsMenusAndToolbarFromTheActionMap()
        {
            Server.LoggedOn.Off();
            Window();

            // A logon adds the About tool to the menu bar, and it stays.
            var launcher = typeof(MainFrameForm).Assembly;
            Func<string, XDocument> xml = name => XDocument.Load(launcher.GetManifestResourceStream("ValnoLia.Client.Launcher." + name));
            var toolbars = ApplicationClient.UltraToolbarsManager.Toolbars;
            Assert.Equal(xml("Menu.xml").Root.Elements("MenuItem").Select(m => (string)m.Attribute("id")),
                toolbars["mainMenu"].Tools.Cast<ToolBase>().Select(t => t.Key).Where(key => key != "btnAbout"));
            // The toolbar is built after the documents module has registered its actions.
            Assert.Equal(xml("ToolBar.xml").Root.Elements("ToolButton").Count(),
                toolbars["mainToolBar"].Tools.Count);
            // Every menu, item and toolbar button reads its title (the window list lists windows).
            Func<ToolBase, IEnumerable<ToolBase>> tools = null;
            tools = tool => new[] { tool }.Concat(tool is PopupMenuTool popup ? popup.Tools.Cast<ToolBase>().SelectMany(tools) : new ToolBase[0]);
            Assert.Equal(new string[0], toolbars["mainMenu"].Tools.Cast<ToolBase>().Concat(toolbars["mainToolBar"].Tools.Cast<ToolBase>()).SelectMany(tools)
                .Where(tool => !(tool is MdiWindowListTool) && string.IsNullOrWhiteSpace(tool.SharedProps.Caption)).Select(tool => tool.Key));
            Assert.False(ActionManager.Instance.FindAction("accessSales").Enabled);
            Assert.True(ActionManager.Instance.FindAction("login").Enabled);
            // Before any logon the status bar reports no connection.
            Assert.EndsWith("Connection failed", Window().statusBar.Panels["Connection"].Text);
        }

        private static string WindowTitles()
        {
            using (var tree = Process.Start(new ProcessStartInfo("xwininfo", "-root -tree") { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                var text = tree.StandardOutput.ReadToEnd();
                tree.WaitForExit();
                return text;
            }
        }
    }
}
