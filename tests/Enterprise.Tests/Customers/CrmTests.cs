using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Enterprise.Tests.Start;
using Xunit;

namespace Enterprise.Tests.Customers
{
    // J56: a customer list (CRM filter) is saved as one slip whose criteria are '|'-ended id
    // lists; a list where every choice is ticked is sent empty, meaning "any".
    public class CrmTests
    {
        // The menu's CRM item ("OpenCRMWizard") opens the CRM wizard on its front page and waits
        // there until the user leaves it; the menu's click has ended by then, so the user's clicks
        // reach the wizard. Logged off, none of the three operations is permitted: each shows its
        // warning and only Cancel is offered; Cancel closes the wizard and the action ends.
        [Fact]
        public void OpenCRMWizardOffersOnlyCancelWithoutPermissions()
        {
            Server.LoggedOn.Off();
            string page = null;
            bool? next = null, cancel = null, warnings = null, inClick = null;
            var clicking = false;
            var user = new Timer { Interval = 50 };
            user.Tick += (sender, e) =>
            {
                var wizard = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "CRMScreenWizard");
                var active = wizard == null ? null : Base(wizard, "_activePage") as Control;
                if (active == null || !Button(wizard, "buttonCancel").Visible)
                    return;
                user.Stop();
                page = active.GetType().Name;
                next = Button(wizard, "buttonNext").Visible;
                cancel = true;
                warnings = new[] { "labelPermissionFilters", "labelPermissionTemplates", "labelPermissionCampaign" }
                    .All(name => Screens.Field<Control>(active, name).Visible);
                inClick = clicking;
                Button(wizard, "buttonCancel").PerformClick();
            };
            user.Start();
            Screens.Opened opened;
            try
            {
                ActionMapTests.LoadActions();
                var item = Items(Screens.Descendants(Screens.Main).OfType<MenuStrip>().Single().Items)
                    .Single(i => (i.Tag as Infragistics.Win.UltraWinToolbars.ToolBase)?.Key == "miCRMWizard");
                opened = Screens.While(() =>
                {
                    clicking = true;
                    item.PerformClick();
                    clicking = false;
                    Screens.Until(() => cancel == true && !Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "CRMScreenWizard"), "the wizard to close");
                });
            }
            finally
            {
                user.Stop();
            }

            using (opened)
            {
                Assert.True(page == "FrontPage", string.Join(" / ", opened.Names));
                Assert.False(inClick);
                Assert.False(next);
                Assert.True(cancel);
                Assert.True(warnings);
                Assert.Empty(opened.Dialogs);
                Assert.Empty(opened.Windows);
            }
        }

        // A menu's items, theirs and so on.
        private static System.Collections.Generic.IEnumerable<ToolStripItem> Items(ToolStripItemCollection items) =>
            items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(i is ToolStripDropDownItem d ? Items(d.DropDownItems) : Enumerable.Empty<ToolStripItem>()));

        // A field of the wizards' base form, WizardFormBase.
        private static object Base(Form wizard, string name)
        {
            return wizard.GetType().BaseType.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(wizard);
        }

        private static Button Button(Form wizard, string name)
        {
            return (Button)Base(wizard, name);
        }

        private static string Parameters(DataTable table, string key)
        {
            var type = typeof(ValnoLia.Client.CRM.CRMComponent).Assembly.GetType("ValnoLia.Client.CRM.CRMManager");
            var make = type.GetMethod("MakeParameterString", BindingFlags.Static | BindingFlags.NonPublic);
            return (string)make.Invoke(null, new object[] { table, key, null });
        }

        private static DataTable Choices(params object[] idAndSelected)
        {
            var table = new DataTable();
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("Selected", typeof(bool));
            for (int i = 0; i < idAndSelected.Length; i += 2)
                table.Rows.Add(idAndSelected[i], idAndSelected[i + 1]);
            return table;
        }

        [Fact]
        public void FilterCriteriaSendTheTickedIdsOrNothingWhenAllAreTicked()
        {
            Assert.Equal("3|9|", Parameters(Choices(3, true, 7, false, 9, true), "ID"));
            Assert.Equal("", Parameters(Choices(3, true, 7, true), "ID"));

            // A list without a Selected column (cities, zips typed in) is sent whole.
            var zips = new DataTable();
            zips.Columns.Add("Name", typeof(string));
            zips.Rows.Add("10001");
            zips.Rows.Add("10002");
            Assert.Equal("10001|10002|", Parameters(zips, "Name"));

            var error = Assert.Throws<TargetInvocationException>(() => Parameters(zips, "ID"));
            Assert.IsType<ArgumentNullException>(error.InnerException);
        }

        // A customer list's contract types follow the carriers chosen: those of a carrier left out
        // are hidden and unticked, and clearing the page ("All" ticked) ticks only the shown ones,
        // so the list sends the chosen carriers' types, not "any".
        [Fact]
        public void ClearingTheContractTypesTicksOnlyThoseOfTheChosenCarriers()
        {
            var document = new ValnoLia.Client.CRM.FilterScreen.FilterDocument();
            foreach (var id in new[] { 1, 2 })
            {
                var carrier = document.FilterCarriers.NewRow();
                carrier["ID"] = id;
                carrier["Name"] = "Carrier " + id;
                carrier["Selected"] = true;
                document.FilterCarriers.Rows.Add(carrier);

                var type = document.FilterContractTypes.NewRow();
                type["ID"] = 10 + id;
                type["Name"] = "Two years " + id;
                type["Selected"] = true;
                type["CarrierID"] = id;
                document.FilterContractTypes.Rows.Add(type);
            }

            using (var host = new Form())
            {
                var types = new ValnoLia.Client.CRM.FilterScreen.MultiSelectFlowFilteredCheckControl();
                host.Controls.Add(types);
                host.Show();
                types.OnInitialize(document, "FilterContractTypes");

                types.OnCarrierListChanged(new System.Collections.Generic.List<int> { 1 });
                Assert.False((bool)document.FilterContractTypes.Rows[1]["Selected"]);

                types.OnClear();
                Assert.True((bool)document.FilterContractTypes.Rows[0]["Selected"]);
                Assert.False((bool)document.FilterContractTypes.Rows[1]["Selected"]);
                Assert.Equal("11|", Parameters(document.FilterContractTypes, "ID"));
            }
        }
    }
}
