using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

namespace Enterprise.Tests.Start
{
    // The main window joins every job through the action map it reads at start: each action names
    // a component type and a public method that ActionManager creates and calls. Each must be in
    // the build, or its file must still wait in a pending.props.
    public class ActionMapTests
    {
        internal static readonly string Root = FindRoot();

        private static bool bootstrapped;

        // Registers the launcher's services once, as Main does.
        internal static void Bootstrap()
        {
            MelreVex.Wireless.Client.PartAssemblies.Register();
            if (!bootstrapped)
            {
                bootstrapped = true;
                ValnoLia.Client.Launcher.MainFrameFormBootstrapper.Bootstrap();
            }
        }

        // The action map is loaded once, by the main window's Load (MainWindowTests.Window).
        internal static void LoadActions()
        {
            MainWindowTests.Window();
        }

        private static string FindRoot()
        {
            var dir = new DirectoryInfo(Path.GetDirectoryName(typeof(ActionMapTests).Assembly.Location));
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "Enterprise.sln")))
            {
                dir = dir.Parent;
            }
            return dir.FullName;
        }

        [Fact]
        public void EveryActionNamesATypeAndMethodThatIsBuiltOrPending()
        {
            var launcher = Path.Combine(Root, "048_ValnoLiaClientLauncher");
            var actions = XDocument.Load(Path.Combine(launcher, "UserActions.xml")).Descendants("Action").ToList();
            var enterprise = typeof(MelreVex.BUGReport.SystemEventHandler).Assembly;
            var pending = string.Join("\n", Directory.GetFiles(Root, "pending.props", SearchOption.AllDirectories).Select(File.ReadAllText));
            var sources = Directory.GetDirectories(Root, "???_*")
                .SelectMany(d => Directory.GetFiles(d, "*.cs", SearchOption.AllDirectories))
                .ToDictionary(f => f, File.ReadAllText);

            Assert.True(actions.Count > 100);
            Assert.Equal(actions.Count, actions.Select(a => (string)a.Attribute("id")).Distinct().Count());
            foreach (var action in actions)
            {
                var typeName = (string)action.Attribute("type");
                var method = (string)action.Attribute("method");
                if (typeName == null)
                {
                    continue;
                }
                var type = enterprise.GetType(typeName, false, true);
                if (type != null)
                {
                    Assert.True(type.GetMethod(method) != null, typeName + "." + method + " is not in the build");
                    continue;
                }
                var shortName = typeName.Substring(typeName.LastIndexOf('.') + 1);
                var files = sources.Where(f => f.Value.Contains(" " + method + "(")
                                               && Regex.IsMatch(f.Value, @"\bclass\s+" + shortName + @"\b"))
                    .Select(f => f.Key.Substring(Root.Length + 1).Replace('\\', '/')).ToList();
                Assert.True(files.Any(f => pending.Contains("\"" + f + "\"")),
                    typeName + "." + method + " is neither built nor pending");
            }
        }

        [Fact]
        public void EveryMenuAndToolbarItemFiresAMappedAction()
        {
            var launcher = Path.Combine(Root, "048_ValnoLiaClientLauncher");
            var ids = XDocument.Load(Path.Combine(launcher, "UserActions.xml")).Descendants("Action")
                .Select(a => (string)a.Attribute("id")).ToList();
            var items = XDocument.Load(Path.Combine(launcher, "Menu.xml")).Descendants("MenuItem")
                .Concat(XDocument.Load(Path.Combine(launcher, "ToolBar.xml")).Descendants("ToolButton"))
                .Select(e => (string)e.Attribute("actionId")).Where(a => !string.IsNullOrEmpty(a));

            Assert.All(items, a => Assert.Contains(a, ids));
        }
    }
}
