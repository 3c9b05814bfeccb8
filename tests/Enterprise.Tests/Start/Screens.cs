using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MelreVex.Wireless.Client;
using Xunit;

namespace Enterprise.Tests.Start
{
    // Fires an action of the program's action map the way a menu or toolbar click of the main window
    // does, and reports what it opened: the windows it left open and the dialogs and message boxes
    // shown meanwhile (each closed as soon as it shows, as a user would).
    internal static class Screens
    {
        // The program's main window, created once as Main creates it.
        internal static Form Main
        {
            get
            {
                var main = MainWindowTests.Window();
                WirelessClient.ApplicationClient.ApplicationMainForm = main;
                return main;
            }
        }

        internal sealed class Opened : IDisposable
        {
            // Type names of the modal dialogs in the order they showed, with their title and text.
            public readonly List<string> Dialogs = new List<string>();
            // Windows the action left open (MDI children and owned forms).
            public readonly List<Form> Windows = new List<Form>();

            public IEnumerable<string> Names
            {
                get { return Dialogs.Concat(Windows.Select(w => w.GetType().FullName)); }
            }

            // The windows close as a user closes them, so their FormClosed handlers run (a work
            // center leaves the list that later count reloads walk on background threads); what
            // they ask on closing is answered as While answers it.
            public void Dispose()
            {
                var open = Windows.Where(w => !w.IsDisposed).ToList();
                While(() => open.ForEach(w => w.Close()));
                foreach (var window in open.Where(w => !w.IsDisposed))
                {
                    window.Dispose();
                }
                // Their fonts are finalized now, while this thread waits, and not later on the
                // finalizer thread beside another test's drawing: libgdiplus freed a font family
                // twice (a native abort) when the two met.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        // onDialog may act on a modal dialog before it is closed (fill it, press its buttons); it
        // returns true when it closed the dialog itself.
        internal static Opened Fire(string actionId, Func<Form, bool> onDialog = null)
        {
            ActionMapTests.LoadActions();
            return While(() => ActionManager.Instance.FireAction(actionId), onDialog);
        }

        // Runs an action of the program's code as Fire runs a menu's, and reports what it opened.
        internal static Opened While(Action action, Func<Form, bool> onDialog = null)
        {
            var before = new HashSet<Form>(Application.OpenForms.Cast<Form>()) { Main };
            var opened = new Opened();
            var timer = new Timer { Interval = 20 };
            timer.Tick += (sender, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !before.Contains(f));
                if (dialog == null)
                {
                    return;
                }
                before.Add(dialog);
                opened.Dialogs.Add(Describe(dialog));
                if (onDialog == null || !onDialog(dialog))
                {
                    dialog.Close();
                }
            };
            timer.Start();
            try
            {
                action();
                Application.DoEvents();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            opened.Windows.AddRange(Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f)));
            return opened;
        }

        internal static string Describe(Form form)
        {
            // Mono's message box draws its text itself and keeps it in a field.
            var message = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            var text = message != null ? (string)message.GetValue(form)
                : string.Join(" ", form.Controls.Cast<Control>().Select(c => c.Text).Where(t => !string.IsNullOrEmpty(t)));
            return form.GetType().FullName + ": " + form.Text + ": " + text;
        }

        // Waits up to 30 s for a screen's answer, the program's messages running meanwhile.
        internal static void Until(Func<bool> condition, string what, int seconds = 30)
        {
            for (var end = DateTime.Now.AddSeconds(seconds); !condition(); System.Threading.Thread.Sleep(20))
            {
                Assert.True(DateTime.Now < end, "timed out waiting for " + what);
                Application.DoEvents();
            }
        }

        // Sets a configuration parameter of this terminal, as the configuration screen does.
        internal static void Set(string parameter, object value)
        {
            Config.GetLocalEnvironment().SetConfigurationParameter(cfg.core.ConfigurationParameterManager.GetByName(parameter), value);
        }

        // Calls a method of a form or control as its own events do (handlers are private).
        internal static object Call(object owner, string method, params object[] arguments)
        {
            return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, arguments);
        }

        // A field of a form or control (the designer's controls are private fields).
        // A control's controls, theirs and so on.
        internal static IEnumerable<Control> Descendants(Control control) =>
            control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));

        // A tree's nodes, theirs and so on.
        internal static IEnumerable<Infragistics.Win.UltraWinTree.UltraTreeNode> Nodes(Infragistics.Win.UltraWinTree.TreeNodesCollection nodes) =>
            nodes.Cast<Infragistics.Win.UltraWinTree.UltraTreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));

        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }
    }
}
